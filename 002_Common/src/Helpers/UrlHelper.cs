/*
 * Builds web-application URLs from one shared static base address, which falls back to a built-in
 * default when none has been set. Some methods resolve a fixed relative path against BaseUrl
 * through the Uri(base, relative) constructor. Others join strings by hand, so they depend on the
 * base text ending in a slash. Two methods also take the current user and project ids from
 * ProjectInfo.
 */
using System;
using Common.Helpers;
using Common.Services;
using Microsoft.Practices.Prism;

namespace Common.Helpers
{
    public class UrlHelper
    {
        private const string APP_PATH = "/telderex/";

        private const string APP_SIGN_PATH = "App/";

        private const string PATH_SUFFIX_TO_PRICING = "Pricing/Payment?";
        public const string PLAN_NAME = "PlanName";
        public const string PRICING_PERIOD = "Period";

        private const string PRIVATE_PROJECT_PATH = "PrivateProject";

        private const string RESOURCE_APP_PATH = "Resources/";

        private static Uri _baseUrl;

        private const string SIGNIN_PATH = "Account/LogOn";

        private const string SIGNUP_PATH = "Account/Register";

        public static Uri BaseUrl
        {
            get
            {
                // The default is stored in the field, so later reads reuse it; assigning null
                // through the setter brings the default back on the next read.
                if (_baseUrl == null || string.IsNullOrEmpty(_baseUrl.ToString()))
                {
                    _baseUrl = new Uri("https://app.example/");
                }

                return _baseUrl;
            }

            set
            {
                _baseUrl = value;
            }
        }

        public static Uri GetBaseUrl()
        {
            return BaseUrl;
        }

        public static Uri GetUrlForGoogleSignIn()
        {
            // Uri(base, relative) follows RFC 3986 resolution, so with a base path ending in "/"
            // the relative path is appended; if the base path had a final segment without a slash,
            // that segment would be replaced.
            return new Uri(BaseUrl, "GoogleAccount/LogOn");
        }

        public static Uri GetBaseAppUrl()
        {
            return new Uri(BaseUrl, APP_SIGN_PATH);
        }

        public static Uri GetStartPlanUri(string planId, int period)
        {
            // Example: planId "pro" and period 12 give "Pricing/Payment?PlanName=pro&Period=12",
            // resolved against the base; planId is inserted without escaping.
            return new Uri(GetBaseUrl(), string.Format("{0}{1}={2}&{3}={4}", PATH_SUFFIX_TO_PRICING, PLAN_NAME, planId,
                                                       PRICING_PERIOD, period));
        }

        public static string GetAppSignInUri()
        {
            // The trailing "?" leaves the query for the caller to add.
            return string.Format("{0}{1}?", BaseUrl, SIGNIN_PATH);
        }

        public static string GetAppSignUpUri()
        {
            return string.Format("{0}{1}?", BaseUrl, SIGNUP_PATH);
        }

        public static string GetImagePathForUploadForCurrentuser()
        {
            // The result is a relative string that is never joined to BaseUrl, and it ends in "?"
            // for a query to be appended.
            return string.Format("App/{0}/{1}/{2}/Image/Preview?", APP_PATH, ProjectInfo.UserID, ProjectInfo.ProjectID);
        }

        /// <summary>
        /// The result has the form base + "/telderex/" + "PrivateProject" + user id + "/" +
        /// project id + "/" + fileName. No separator is added between "PrivateProject" and the user
        /// id.
        /// </summary>
        public static string GetFileBaseUlrlForCurrentProject(string fileName)
        {
            return string.Format("{0}{1}{2}{3}/{4}/{5}", GetBaseUrl(), APP_PATH, PRIVATE_PROJECT_PATH,
                                 ProjectInfo.UserID,
                                 ProjectInfo.ProjectID, fileName);
        }

        /// <summary>
        /// Resolved like the other Uri-returning methods, so "Resources/" follows the base path.
        /// </summary>
        public static Uri GetResourceUrl()
        {
            return new Uri(BaseUrl, RESOURCE_APP_PATH);
        }
    }
}
