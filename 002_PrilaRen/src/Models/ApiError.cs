/*
 * Two plain classes receive one error from the service. ApiError carries the field name and an
 * ApiErrorDetail with the rejected value and its messages.
 */
using System.Collections.Generic;

namespace PrilaRen.Models
{
    /// <summary>
    /// Greška servisa: {"Name":polje,"Error":{"Value":poslana vrijednost,"Messages":[poruke]}}.
    /// </summary>
    public class ApiError
    {
        public string Name { get; set; }
        public ApiErrorDetail Error { get; set; }
    }

    public class ApiErrorDetail
    {
        public string Value { get; set; }
        public List<string> Messages { get; set; }
    }
}
