/*
 * LINQ helpers: IncludeMultiple chains several Include paths onto one query for eager loading, and
 * Shuffle reorders a list in place with a single shared Random instance.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Entity;

namespace ExamJet.Data.Helpers
{
    public static class DataHelpers
    {
        public static IQueryable<T> IncludeMultiple<T>(this IQueryable<T> query,
            params Expression<Func<T, object>>[] includes)
            where T : class
        {
            // A null includes array returns the query unchanged. An empty array does too, because
            // Aggregate then just yields the seed query.
            if (includes != null)
            {
                query = includes
                    .Aggregate(query,
                        (current, include) => current.Include(include));
            }

            return query;
        }

        private static readonly Random Random = new Random();

        /// <summary>
        /// Fisher–Yates shuffle that swaps position n with a random index k in 0..n while n counts
        /// down. For a list of 3, n becomes 2 and then 1. With k=0 the first pass swaps items 0 and
        /// 2, and with k=1 the second pass leaves item 1 in place. Lists of 0 or 1 items are left
        /// as they are.
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            var n = list.Count;
            while (n > 1)
            {
                n--;
                var k = Random.Next(n + 1);
                var value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

    }
}
