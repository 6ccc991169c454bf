/*
 * Process-wide store of the current user's project limits and allowed features, read and written
 * through public static fields.
 */
using System;
using System.Collections.Generic;
using Common.Services;

namespace Common.StaticInformation
{
    public static class UserSubscriptionsInformation
    {
        public static List<PropertyList> AccessProperty = new List<PropertyList>() ;
        public static ChangeMaxProjectCountEvent ChangeMaxProjectCountEvent;
        public static Guid UserID;
        public static int MaxProjectCount;
        public static int ProjectCount;
        public static int MaxScreensCount=30;

        public static void ChangeMaxProjectCount(object sender, int count)
        {
            if (ChangeMaxProjectCountEvent != null)
            {
                ChangeMaxProjectCountEvent(sender, count);
            }
        }

        public static bool CanAddProject
        {
            // Strict less-than: 3 of 3 gives false and 2 of 3 gives true; with both counts at
            // their default of 0, adding is refused.
            get { return (ProjectCount < MaxProjectCount); }
        }

        public static bool AccessToProperty(PropertyList property)
        {
            // Returns false when the list is null or empty; otherwise returns whether it contains
            // the value.
            return ((AccessProperty != null)&&(AccessProperty.Count>0) && AccessProperty.Contains(property));
        }
    }
}
