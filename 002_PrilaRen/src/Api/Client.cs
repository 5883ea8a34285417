/*
 * Wraps a JSON-over-HTTP invoice exchange service behind synchronous methods, one per endpoint.
 * Each public action hands its parameter object to RestCall, which validates Credentials.
 * RestCallCore then validates the parameters, merges the credential JSON into the parameter JSON
 * and posts the result to the base address plus the action path. The response text is kept in
 * RawData and scanned by CheckForError for an error payload. It is then either returned raw or
 * deserialized into the action's response model. Errors raised by the scan carry the body and a
 * parsed ApiError in Exception.Data, which ExplainError turns into readable text.
 */
using PrilaRen.Models;
using PrilaRen.Util;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace PrilaRen.Api
{
    public enum Environment
    {
        Demo,
        Production
    }

    public class Client
    {
        /// <summary>
        /// One HttpClient serves every call of this instance until Close disposes it.
        /// </summary>
        private HttpClient client = new HttpClient();

        private readonly string baseUrl = "";
        private const string URLApi_Demo = "https://demo.prilaren.hr/";
        private const string URLApi_Prod = "https://www.prilaren.hr/";

        /// <summary>
        /// Body of the most recent successful response, overwritten by each call before the error
        /// scan.
        /// </summary>
        public string RawData { get; set; }


        /// <summary>
        /// Serialized and merged into every request body; RestCall refuses to run while this is
        /// null or lacks a required field.
        /// </summary>
        public Models.Credentials Credentials;

        /// <summary>
        /// Picks the base address from the environment; a value outside the enum, such as a cast
        /// integer, throws.
        /// </summary>
        public Client(Environment environment)
        {
            switch (environment)
            {
                case Environment.Demo:
                    baseUrl = URLApi_Demo;
                    return;
                case Environment.Production:
                    baseUrl = URLApi_Prod;
                    return;
                default:
                    throw new Exception(string.Format("Environment [{0}] not supported!", environment));
            }
        }



        public Client(Environment environment, Models.Credentials initialParams) : this(environment)
        {
            Credentials = initialParams;
        }

        /// <summary>
        /// url: adresa servisa (završava s "/") umjesto adrese posrednika; prazna ostavlja adresu okoline.
        /// </summary>
        public Client(Environment environment, Models.Credentials initialParams, string url) : this(environment, initialParams)
        {
            if (!string.IsNullOrEmpty(url))
            {
                baseUrl = url;
            }
        }

        /// <summary>
        /// Keys under which CheckForError stores the raw body and the parsed ApiError in
        /// Exception.Data; ExplainError reads only the second.
        /// </summary>
        private const string ErrKey_Raw = "RawKey";
        private const string ErrKey_Error = "Error";


        #region Api Calling
        #region Api Actions
        public SendResponse Send(SendParams sendParams)
        {
            var responseData = RestCall(Actions.Send, sendParams);
            var returnValue = JsonConvert.DeserializeObject<SendResponse>(responseData);

            return returnValue;
        }

        /// <summary>
        /// Shared by QueryInbox and QueryOutbox, which differ only in action path and response
        /// type.
        /// </summary>
        private string Query(string action, QueryParams queryInboxParams)
        {
            var responseData = RestCall(action, queryInboxParams);

            return responseData;
        }

        public List<QueryInboxResponse> QueryInbox(QueryParams queryInboxParams)
        {
            var returnValue = new QueryInboxResponse();


            return JsonConvert.DeserializeObject<List<QueryInboxResponse>>(Query(Actions.QueryInbox, queryInboxParams));
        }

        public List<QueryOutboxResponse> QueryOutbox(QueryParams queryOutboxParams)
        {
            var returnValue = new QueryOutboxResponse();

            return JsonConvert.DeserializeObject<List<QueryOutboxResponse>>(Query(Actions.QueryOutbox, queryOutboxParams));
        }
        /// <summary>
        /// Posts a different parameter type but reads the reply with the outbox response model.
        /// </summary>
        public List<QueryOutboxResponse> QueryDocumentProcessStatus(QueryParamsDocumentProcess queryOutboxParams)
        {
            var returnValue = new QueryOutboxResponse();

            var responseData = RestCall(Actions.QueryDocumentProcessStatusOutbox, queryOutboxParams);

            return JsonConvert.DeserializeObject<List<QueryOutboxResponse>>(responseData);
        }

        /// <summary>
        /// Provides electronic invoice data of authenticated user. 
        /// </summary>
        /// <param name="receiveParams">RecivePararms</param>
        /// <returns></returns>
        public string Receive(ReceiveParams receiveParams)
        {
            // Returns the response text without deserializing it, after the usual error scan.
            return RestCall(Actions.Receive, receiveParams);
        }

        public bool NotifyImport(int electronicId)
        {
            // The id goes into the path, so 123 gives "apis/v2/notifyimport/123", while the body
            // is a new parameter object merged with the credentials.
            var action = Actions.NotifyImport + "/" + electronicId.ToString();
            var params1 = new NotifyImportParams();

            var responseData = RestCall(action, params1);
            NotifyImportResponse returnValue = JsonConvert.DeserializeObject<NotifyImportResponse>(responseData);

            // Upper-casing makes "ok" and "Ok" count as success; any other status returns false.
            return returnValue.Status.ToUpper() == "OK";

        }

        public MarkPaidResponse MarkPaid(MarkPaidParams markPaidParams)
        {
            var responseData = RestCall(Actions.MarkPaid, markPaidParams);

            var returnValue = JsonConvert.DeserializeObject<MarkPaidResponse>(responseData);

            return returnValue;
        }

        public string DocumentAction(DocumentActionParams documentActionParameters)
        {
            return RestCall(Actions.DocumentAction, documentActionParameters);
        }

        #endregion
        #region Pomocne funkcije
        /// <summary>
        /// Reflects over the runtime type's properties and throws on the first one marked with the
        /// Required attribute whose value is missing; a null object throws before any property is
        /// read.
        /// </summary>
        private void CheckMandatoryFields<T>(T paramObject)
        {
            if (paramObject == null)
            {
                throw new Exception(string.Format("{0} is not initialized!", typeof(T)));
            }

            foreach (var prop in paramObject.GetType().GetProperties())
            {
                foreach (var atr in Attribute.GetCustomAttributes(prop))
                {
                    bool isError = false;
                    bool isErrorDT = false;

                    // Only DateTime and string properties are checked; a required property of any
                    // other type passes whatever its value.
                    if (atr is RequiredAttribute)
                    {
                        if (prop.PropertyType == typeof(DateTime))
                        {
                            // DateTime.MinValue, the default of an unset DateTime, counts as
                            // missing.
                            if ((DateTime)prop.GetValue(paramObject) == DateTime.MinValue)
                            {
                                isErrorDT = true;
                            }
                        }

                        if (prop.PropertyType == typeof(string))
                        {
                            var dta = prop.GetValue(paramObject);
                            if (dta == null)
                            {
                                isError = true;
                            }
                            else if (string.IsNullOrEmpty(dta.ToString()))
                            {
                                isError = true;
                            }
                        }

                        if (isErrorDT || isError)
                        {
                            throw new Exception(string.Format("Field: [{0}] is required/mandatory in {1}", prop.Name, paramObject.GetType()));
                        }
                    }
                }
            }
        }
        #endregion

        #region Zovi API
        private string RestCall<T>(string action, T paramObject)
        {
            // Credential errors throw directly here, whereas a missing parameter field is thrown
            // inside the async RestCallCore and surfaces from task.Result wrapped in an
            // AggregateException.
            CheckMandatoryFields(Credentials);

            var task = RestCallCore(action, paramObject);

            // Reading Result blocks until the request ends, so the error scan runs on the finished
            // body; a failed request rethrows from here as an AggregateException.
            CheckForError(task.Result);

            if (task.Status == TaskStatus.RanToCompletion)
            {
                return task.Result;
            }
            else
            {
                throw new TimeoutException(string.Format("Task {0} not completed in {1} miliseconds", action, 60000));
            }
        }

        public string ExplainError(Exception ex)
        {
            // Output starts with a newline and lists inner exceptions first, recursively, so the
            // innermost message appears at the top.
            StringBuilder retVal = new StringBuilder(System.Environment.NewLine);
            if (ex.InnerException != null)
            {
                retVal.AppendLine(ExplainError(ex.InnerException));
            }

            retVal.Append(ex.Message);

            if (ex.Data.Contains(ErrKey_Error))
            {
                // Only exceptions built by CheckForError carry this entry; others contribute just
                // their message.
                ApiError error = ex.Data[ErrKey_Error] as ApiError;
                if (error != null)
                {
                    retVal.AppendLine(error.Name);

                    if (error.Error != null)
                    {
                        retVal.AppendLine(error.Error.Value);
                        foreach (var item in error.Error.Messages)
                        {
                            retVal.AppendLine(item);
                        }
                    }
                }
            }

            return retVal.ToString();
        }

        private async Task<string> RestCallCore<T>(string action, T paramObject)
        {
            CheckMandatoryFields(paramObject);

            var json = JsonConvert.SerializeObject(paramObject);
            var cr = JsonConvert.SerializeObject(Credentials);

            //Merge jsons
            var JT1 = JObject.Parse(json);
            var JT2 = JObject.Parse(cr);
            // Credentials are merged over the parameter JSON: a same-named credential property
            // replaces the parameter's value, arrays are unioned, and under Json.NET's default
            // null handling null credential fields leave existing values untouched.
            JT1.Merge(JT2, new JsonMergeSettings
            {
                // union array values together to avoid duplicates
                MergeArrayHandling = MergeArrayHandling.Union
            });

            var jsonMerged = JsonConvert.SerializeObject(JT1);

            try
            {
                var response = await client.PostAsync(baseUrl + action, new StringContent(jsonMerged, Encoding.UTF8, "application/json")).ConfigureAwait(false);

                // Non-success status codes throw HttpRequestException, so RawData changes only for
                // successful replies.
                response.EnsureSuccessStatusCode();

                var mergedData = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                RawData = mergedData;

            }
            catch (HttpRequestException ex)
            {
                throw ex;
            }

            return RawData;
        }

        private void CheckForError(string responseData)
        {
            // Only the first 100 characters are scanned, lowercased and with spaces removed, so
            // key case and spacing do not matter.
            var cut100 = responseData.TrimToLen(100).ToLower().Replace(" ", "");
            //if we find error in inital 100 chars, api is not working
            var valueLoc = cut100.IndexOf("\"value\":");
            if (valueLoc < 0)
            {
                return; //nema gledanja jer nije prvih 100  'value' u stringu odgovora
            }

            var subs = cut100.Substring(valueLoc);

            // Example: {"error": {"Value": "E1", "Messages": ["bad"]}} becomes
            // {"error":{"value":"e1","messages":["bad"]}}; "value": is found and "messages":[
            // follows it, so the full body is parsed into ApiError and thrown. A "value" key with
            // no following messages array, or an error beyond the first 100 characters, passes.
            if (subs.IndexOf("\"messages\":[") > 0)
            {
                // error in calling api
                var exceptionApi = new Exception("Error in calling api! Consult Exception.Data['RawData']\r\n\r\n" + responseData) { Data = { { ErrKey_Raw, responseData } } };
                var apiError = JsonConvert.DeserializeObject<ApiError>(responseData);
                exceptionApi.Data.Add(ErrKey_Error, apiError);
                throw exceptionApi;
            }
        }
        #endregion
        #endregion

        public void Close()
        {
            // Disposes the shared HttpClient, after which any further call on this instance fails
            // when it tries to post.
            if (client != null)
            {
                this.client.Dispose();
            }
        }
    }
}
