/*
 * Maps each license tier to a LicenseBehavor that holds its feature flags and count limits.
 * LicenseBehavors has one instance, created eagerly, whose private constructor fills a table with
 * the None, Lite and Full tiers. Callers either index it by tier or call GetLicenseBehabor, which
 * looks up the tier the Weldador singleton reports. Both lookups fall back to the None entry, so a
 * caller always gets a behavior object while that entry exists.
 */
using System.Collections.Generic;
using Weldaro;
using static Weldaro.Weldador;

namespace tppcli
{
    /// <summary>
    /// Settings for one tier. Every Enable flag defaults to false and every maximum to 1, so a
    /// tier's initializer only lists what differs.
    /// </summary>
    public class LicenseBehavor
    {
        /// <summary>
        /// 2次サブポートフォリオ間の銘柄移動
        /// </summary>
        public bool EnableMove2ndSubportfolio { get; set; }

        /// <summary>
        /// 大口注文の自動発注
        /// </summary>
        public bool EnableAutoLargeOrder { get; set; }

        /// <summary>
        /// SOR注文の自動発注
        /// </summary>
        public bool EnableAutoSorOrder { get; set; }

        /// <summary>
        /// 時間帯による既定の信用区分の切り替え
        /// </summary>
        public bool EnableTimeSpecificDefaultMarginKbn { get; set; }

        /// <summary>
        /// 銘柄による既定の信用区分の切り替え
        /// </summary>
        public bool EnableDefaultMarginKbnByCode { get; set; }

        /// <summary>
        /// トレーリングストップ
        /// </summary>
        public bool EnableTralingStop { get; set; }

        /// <summary>
        /// 時限注文
        /// </summary>
        public bool EnableTimeSpecificOrder { get; set; }

        /// <summary>
        /// IPO注文
        /// </summary>
        public bool EnableIPOOrder { get; set; }

        public string Name { get; set; } = "";
        public int BrokerConnectionMax { get; set; } = 1;
        public int SortItemMax { get; set; } = 1;
        public int AlertMax { get; set; } = 1;
    }

    public class LicenseBehavors
    {
        /// <summary>
        /// Created during static initialization, so the table exists before any GetInstance call.
        /// </summary>
        static private LicenseBehavors licenseBehavors = new LicenseBehavors();
        private Dictionary<enumLicenseItem, LicenseBehavor> behavors;
        

        static public LicenseBehavors GetInstance()
        {
            return licenseBehavors;
        }

        /// <summary>
        /// A tier with no entry returns the None entry instead of throwing KeyNotFoundException.
        /// </summary>
        public LicenseBehavor this[enumLicenseItem type]
        {
            get
            {
                if(behavors.ContainsKey(type))
                {
                    return behavors[type];
                }
                return behavors[enumLicenseItem.None];
            }
        }

        /// <summary>
        /// Lets callers tell a real entry apart from the fallback the indexer returns.
        /// </summary>
        public bool ContainsKey(enumLicenseItem type)
        {
            return behavors.ContainsKey(type);
        }

        private LicenseBehavors()
        {
            behavors = new Dictionary<enumLicenseItem, LicenseBehavor>();
            // The free tier states its limits explicitly although they match the property
            // defaults, and all its Enable flags stay false.
            behavors[enumLicenseItem.None] = new LicenseBehavor()
            {
                Name = "無料Freeライセンス",
                BrokerConnectionMax = 1,
                SortItemMax = 1,
                AlertMax = 1,
            };
            behavors[enumLicenseItem.Lite] = new LicenseBehavor()
            {
                Name = "有料Liteライセンス",
                BrokerConnectionMax = 2,
                SortItemMax = 5,
                AlertMax = 5,
                EnableTimeSpecificDefaultMarginKbn = true,
                EnableDefaultMarginKbnByCode = true,
                EnableTimeSpecificOrder = true,
            };
            behavors[enumLicenseItem.Full] = new LicenseBehavor()
            {
                Name = "有料Fullライセンス",
                BrokerConnectionMax = int.MaxValue,
                SortItemMax = 0,
                AlertMax = int.MaxValue,
                EnableAutoLargeOrder = true,
                EnableAutoSorOrder = true,
                EnableTimeSpecificDefaultMarginKbn = true,
                EnableDefaultMarginKbnByCode = true,
                EnableTralingStop = true,
                EnableTimeSpecificOrder = true,
                EnableMove2ndSubportfolio = true,
                EnableIPOOrder = true,
            };
        }

        /// <summary>
        /// Any exception while reading the current tier from Weldador or looking it up, such as a
        /// tier with no entry, returns the None behavior.
        /// </summary>
        public static LicenseBehavor GetLicenseBehabor()
        {
            try
            {
                return GetInstance().behavors[Weldador.GetInstance().LicenseItem];
            }
            catch
            {
                return GetInstance().behavors[enumLicenseItem.None];
            }
        }
    }
}
