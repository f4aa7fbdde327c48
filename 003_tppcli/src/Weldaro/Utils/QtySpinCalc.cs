/*
 * Computes the next share quantity for a plus or minus spin. It snaps the current quantity to the
 * trading unit, steps by one unit or a multiple of it, and clamps the result between a minimum and
 * max.
 */
using System;

namespace Weldaro.Utils
{
    /// <summary>
    /// 株数(QtySpin)の±計算 (単位へのスナップ、最大/最小制限)。
    /// UI 非依存の純粋計算。
    /// </summary>
    public static class QtySpinCalc
    {
        /// <summary>株数単位未指定時の既定 100 株単位。</summary>
        public const int DefaultUnit = 100;

        /// <summary>
        /// 株数の ± 計算。
        /// </summary>
        /// <param name="up">true: + (端数を切り捨ててから加算)、false: - (端数を切り上げてから減算)。</param>
        /// <param name="big">±大(倍数)有効。</param>
        /// <param name="qty">現在株数 (抽出済みの数値。空相当は 0)。</param>
        /// <param name="stockUnit">株式単位 (0=未指定)。</param>
        /// <param name="enableFixUnit">注文単位固定。</param>
        /// <param name="fixUnit">注文単位固定時の単位。</param>
        /// <param name="magQtySpin">±大の倍数。</param>
        /// <param name="max">株数最大。</param>
        /// <param name="stepUnit">スナップに使った実効単位。</param>
        public static long Compute(bool up, bool big, long qty, int stockUnit, bool enableFixUnit, int fixUnit,
            int magQtySpin, long max, out int stepUnit)
        {
            int unit = DefaultUnit;
            int min = 1;
            if (stockUnit > 0)
            {
                unit = min = stockUnit;
            }
            // A fixed order unit larger than the base unit is rounded down to a multiple of the
            // base unit. For example, base 100 and fixUnit 250 give unit 200.
            if (enableFixUnit && unit < fixUnit)
            {
                unit = fixUnit - (fixUnit % unit);
            }
            long mod = qty % unit;
            int magnify = big ? Math.Max(magQtySpin, 1) : 1;
            // Quantities off the unit snap first. With unit 100, 150 up becomes 100 and then 200,
            // while 150 down becomes 200 and then 100.
            if (mod > 0)
            {
                if (up) qty -= mod; else qty += unit - mod;
            }
            qty = up ? qty + unit * magnify : qty - unit * magnify;
            stepUnit = unit;
            // The lower bound is 1 without a stock unit, otherwise the unit itself. With unit 100,
            // stepping 100 down gives 0, which is clamped back to 100.
            return Math.Min(Math.Max(qty, min), max);
        }
    }
}
