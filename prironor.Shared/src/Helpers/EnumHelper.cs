using System;
using NLog;

namespace prironor.Shared.Helpers {
    public static class EnumHelper {
        /// <summary>
        ///     Gets a enum by its numeric ID.
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="id"></param>
        /// <returns>The enum or throws an ApplicationException if not found.</returns>
        public static TEnum GetEnumById<TEnum>(this int id) where TEnum : struct, System.Enum {
            // ReSharper disable once InconsistentNaming
            if (System.Enum.TryParse(id.ToString(), true, out TEnum e) && System.Enum.IsDefined(typeof(TEnum), e)) {
                return e;
            }

            throw new ApplicationException("No enum exists matching the supplied ID.");
        }

        /// <summary>
        ///     Gets a enum by its named value.
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="name"></param>
        /// <returns>The enum or throws an ApplicationException if not found.</returns>
        public static TEnum GetEnumByName<TEnum>(string name) where TEnum : struct, System.Enum {
            // ReSharper disable once InconsistentNaming
            if (System.Enum.TryParse(name, true, out TEnum e)) {
                return e;
            }

            throw new ApplicationException("No enum exists matching the supplied name.");
        }

        /// <summary>
        ///     Gets a enum by its numeric ID.
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="id"></param>
        /// <param name="defaultIfNotFound"></param>
        /// <returns>The enum or the default value if not found</returns>
        public static TEnum GetEnumById<TEnum>(this int id, TEnum defaultIfNotFound)
            where TEnum : struct, System.Enum {
            var e = GetEnumById(id, defaultIfNotFound, out var isFound);

            return !isFound
                ? defaultIfNotFound
                : e;
        }

        /// <summary>
        ///     Gets a enum by its numeric ID.
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="id"></param>
        /// <param name="defaultIfNotFound"></param>
        /// <param name="isFound">is a out bool to indicate the enum was found or not.</param>
        /// <returns>The enum or the default value if not found.</returns>
        public static TEnum GetEnumById<TEnum>(this int id, TEnum defaultIfNotFound, out bool isFound)
            where TEnum : struct, System.Enum {
            // As in the throwing overload, an undefined numeric id counts as not found.
            if (System.Enum.TryParse(id.ToString(), true, out TEnum e) && System.Enum.IsDefined(typeof(TEnum), e)) {
                isFound = true;

                return e;
            }

            isFound = false;

            return defaultIfNotFound;
        }
    }
}
