/*
 * Sorts snapshot responses by product type, using a remapped rank for four types, and by Code
 * within the same type. Null arguments and exceptions fall back to fixed results.
 */
using System;
using System.Collections.Generic;
using Prironor.DataModel.Common;
using Prironor.DataModel.Hq.Rsponse;

namespace Prironor.Common.Comparer
{
    public class CodeComparer : IComparer<RspQryHQSnapshot>
    {
        #region IComparer<HqSnapShotMessage> 成员

        public int Compare(RspQryHQSnapshot x, RspQryHQSnapshot y)
        {
            try
            {
                if (x == null) return 1;
                // When x is non-null and y is null, the pair counts as equal.
                if (y == null) return 0;
                else
                {
                    if (x.ProductType == y.ProductType)
                        return (x.Code.CompareTo(y.Code));
                    else
                        return (ReSort(x.ProductType).CompareTo(ReSort(y.ProductType)));
                }
            }
            catch
            {
            }
            // Reached only when the comparison throws, for example when x.Code is null.
            return 1;
        }

  

        /// <summary>
        /// Returns a rank character for four product types and the unchanged character otherwise;
        /// an option ('2') therefore sorts before a future ('3').
        /// </summary>
        private char ReSort(char c)
        {
            
            switch (((ProductType)c))
            {
                case ProductType.PRODUCTTYPE_FUTURE:
                    return '3';
                case ProductType.PRODUCTTYPE_OPTION:
                    return '2';
                case ProductType.PRODUCTTYPE_COMBOPTION:
                    return '7';
                case ProductType.PRODUCTTYPE_COMBFUTURE:
                    return '6';
            }
            return c;
        }
        #endregion
    }
}
