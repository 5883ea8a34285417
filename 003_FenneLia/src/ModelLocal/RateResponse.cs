/*
 * Result of fetching a Rate: a status code, the Rate itself, and an Exception that stays null
 * unless it is assigned.
 */
using System;

namespace FenneLia.ModelLocal
{
    internal class RateResponse
    {
        /// <summary>
        /// OK is the last member, so an unset ResponseCode defaults to NOT_FOUND_404, not OK.
        /// </summary>
        public enum Code
        {
            NOT_FOUND_404,
            OTHER_ERROR,
            OK
        }

        public Code ResponseCode { get; set; }

        public Rate Rate { get; set; }

        public Exception Exception { get; set; }


        public RateResponse()
        {
            this.Exception = null;
        }

    }

}
