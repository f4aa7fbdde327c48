/*
 * Holds one shared table of per-broker behavior flags, created once when the type is first used
 * and reached through GetInstance. Each of the seven listed broker values starts with its own
 * entry whose two flags are false.
 */
using System;
using System.Collections.Generic;
using BrokerTypeArgument = Weldaro.baseBrokerManager.BrokerTypeArgument;

namespace Weldaro.BrokerBehavors
{
    public class BrokerBehavor
    {
        /// <summary>
        /// Both flags default to false, and each entry is one shared mutable object, so setting a
        /// flag changes it for every caller of that broker.
        /// </summary>
        public bool GetOrderByRealTime { get; set; }
        public bool GetPortfolioByRealTime { get; set; }
        public BrokerBehavor() { 
        }
    }

    public class BrokerBehavors
    {
        Dictionary<BrokerTypeArgument, BrokerBehavor> behavors;
        private BrokerBehavors()
        {
            behavors = new Dictionary<BrokerTypeArgument, BrokerBehavor>();
            behavors[BrokerTypeArgument.SBI] = new BrokerBehavor();
            behavors[BrokerTypeArgument.GMOクリック] = new BrokerBehavor();
            behavors[BrokerTypeArgument.松井] = new BrokerBehavor();
            behavors[BrokerTypeArgument.岡三オンライン] = new BrokerBehavor();
            behavors[BrokerTypeArgument.楽天] = new BrokerBehavor();
            behavors[BrokerTypeArgument.三菱UFJeスマート] = new BrokerBehavor();
            behavors[BrokerTypeArgument.なし] = new BrokerBehavor();
        }

        /// <summary>
        /// An unregistered broker gets the なし entry itself, not a copy, so changing its flags also
        /// changes them for なし; ContainsKey tells the two cases apart.
        /// </summary>
        public BrokerBehavor this[BrokerTypeArgument type]
        {
            get
            {
                if (behavors.ContainsKey(type))
                {
                    return behavors[type];
                }
                return behavors[BrokerTypeArgument.なし];
            }
        }

        public Boolean ContainsKey(BrokerTypeArgument type)
        {
            return behavors.ContainsKey(type);
        }

        private static BrokerBehavors brokerBehavors = new BrokerBehavors();
        public static BrokerBehavors GetInstance()
        {
            return brokerBehavors;
        }
    }

}
