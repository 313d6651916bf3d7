/*
 * Small shared helpers: the newline that ends scanned input, null-tolerant collection and user
 * checks, and date helpers that convert or truncate while keeping the offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivoVex.Core.Interfaces;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core
{
    public static class Common
    {
        /// <summary>
        /// Device.Scan in the example sends a barcode as its text followed by this newline.
        /// </summary>
        public const string FieldTerminator = "\n";

        public static bool HasLocationSelected(this ILocationsService locationsService)
        {
            return locationsService.GetVendorsPreferredLocation() != null;
        }

        public static bool EndsWithFieldTerminator(this string value)
        {
            return value != null && value.EndsWith(FieldTerminator);
        }

        public static string TrimFieldTerminator(this string value)
        {
            // TrimEnd drops every trailing newline, so "AB\n\n" becomes "AB"; null stays null.
            return value?.TrimEnd(FieldTerminator.ToCharArray());
        }

        public static bool In<T>(this T value, params T[] values)
        {
            // Uses default equality, as in status.In(A, B).
            return values.Contains(value);
        }

        public static DateTimeOffset? ToAnotherTimezone(DateTimeOffset? date, string timeZoneId)
        {
            // A missing date or an empty zone id returns the date unchanged; an unknown id makes
            // FindSystemTimeZoneById throw.
            if (date == null || string.IsNullOrEmpty(timeZoneId))
                return date;

            return TimeZoneInfo.ConvertTime(date.Value, TimeZoneInfo.FindSystemTimeZoneById(timeZoneId));
        }

        public static DateTimeOffset TrimDate(this DateTimeOffset date)
        {
            // 10:30 at +02:00 becomes 00:00 at +02:00.
            return new DateTimeOffset(date.Date, date.Offset);
        }

        public static List<T> AsList<T>(this IEnumerable<T> source)
        {
            // An existing List is returned as is, not copied, so changes to it reach the source.
            return source as List<T> ?? source.ToList();
        }

        public static T[] AsArray<T>(this IEnumerable<T> source)
        {
            return source as T[] ?? source.ToArray();
        }

        public static bool IsAdministrator(this MeViewModel user)
        {
            // A null user counts as not an administrator.
            return user?.UserGroupType == UserGroupType.Administrator;
        }

        public static IEnumerable<T> NullCheck<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }
    }
}
