using System;

namespace PrilaRen.Models
{
    /// <summary>
    /// Oznaka obaveznog polja: Client.CheckMandatoryFields prije poziva servisa traži da je string neprazan, a DateTime zadan.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredAttribute : Attribute
    {
    }
}
