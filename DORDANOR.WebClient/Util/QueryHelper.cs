/*
 * Builds LINQ expression trees from property names given as strings, so callers can filter or sort
 * an IQueryable by a property chosen at run time. Like adds a case-insensitive string match picked
 * by where % wildcards appear; SortBy adds an ascending or descending sort on a possibly dotted
 * property path. Both only extend the query's expression and leave running it to the caller's
 * query provider.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace DORDANOR.WebClient.Util
{
    public static class QueryHelper
    {
        /// <summary>
        /// Maps the % positions to a string method: "%abc%" gives Contains, "%abc" EndsWith, "abc%"
        /// StartsWith and "abc" Equals.
        /// </summary>
        private static string getCompareMethod(string value)
        {
            if (value.StartsWith("%") && value.EndsWith("%"))
                return "Contains";
            else
                if (value.StartsWith("%"))
                    return "EndsWith";
                else
                    if (value.EndsWith("%"))
                        return "StartsWith";
                    else
                        return "Equals";
        }

        public static IQueryable<T> Like<T>(this IQueryable<T> query, string propertyName, string value)
        {
            ParameterExpression parameterExpression = Expression.Parameter(typeof(T), "item");

            MemberExpression member = Expression.Property(parameterExpression, propertyName);
            MethodInfo toLowerMethod = typeof(string).GetMethod("ToLower", Type.EmptyTypes);
            // Both sides are lowercased, the property by ToLower inside the expression and the
            // value below, so "%Abc" becomes item.Prop.ToLower().EndsWith("abc").
            MethodCallExpression toLower = Expression.Call(member, toLowerMethod);
            MethodInfo compareMethod = typeof(string).GetMethod(getCompareMethod(value), new[] { typeof(string) });
            // Every % is removed, wherever it appears in the value.
            value = value.ToLower().Replace("%", string.Empty);
            ConstantExpression constant = Expression.Constant(value, typeof(string));
            MethodCallExpression call = Expression.Call(toLower, compareMethod, constant);
            Expression<Func<T, bool>> whereExpression = Expression.Lambda<Func<T, bool>>(call, parameterExpression);

            return query.Where(whereExpression);
        }

        public static IOrderedQueryable<T> SortBy<T>(this IQueryable<T> query, string propertyName, string sortDirection)
        {
            var type = typeof(T);
            var parameter = Expression.Parameter(type);

            Expression propertyAccess = parameter;
            // Each dotted part steps one property deeper, so "A.B" sorts by item.A.B; a name that
            // is not a property throws from Expression.Property.
            foreach (var part in propertyName.Split('.'))
                propertyAccess = Expression.Property(propertyAccess, part);

            var property = (PropertyInfo)((MemberExpression)propertyAccess).Member;
            var typeArguments = new Type[2] { type, property.PropertyType };

            // Only the exact string "ASC" sorts ascending; "asc" or anything else sorts
            // descending.
            var methodName = sortDirection == "ASC" ?
                "OrderBy" : "OrderByDescending";

            // Builds a call to Queryable.OrderBy or OrderByDescending with the element and key
            // types and wraps it in a new query through the provider, without running it.
            return (IOrderedQueryable<T>)query.Provider.CreateQuery(Expression.Call(typeof(Queryable), methodName, typeArguments,
                                query.Expression, Expression.Lambda(propertyAccess, parameter)));
        }
    }
}
