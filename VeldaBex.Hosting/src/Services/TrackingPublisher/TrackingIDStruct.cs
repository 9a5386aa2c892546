using System; 

namespace VeldaBex.Hosting.Services.TrackingPublisher
{
    public struct TrackingIDStruct
    {
        public const long RANradix = 100; //此乘数为 "随机数" 做标记
        public const long ORDERradix = 1000; //此乘数为 "特征码" 做标记
        public const long SECONDSradix = 1000000000; //此乘数为 "Tracking操作时间" 做标记
        public const long RANUpper = 10; //此为随机数的上限
        public const long ORDERUpper = 10000000; //此为订单的上限

        /// <summary>
        /// 构造时间
        /// </summary>
        /// <param name="seconds"></param>
        /// <param name="ordernum"></param>
        /// <param name="ranDigit"></param>
        public TrackingIDStruct(int seconds, int ordernum, int ranDigit)
        {
            m_seconds = seconds;
            m_orderNum = ordernum;
            m_randomDigit = ranDigit;
            // -1 marks the validate digit as unset until ValidateDigit is assigned.
            m_validateDigit = -1;
        }

        private int m_seconds;
        /// <summary>
        /// 时间
        /// </summary>
        public int Seconds { get { return m_seconds; } }

        private int m_orderNum;
        /// <summary>
        /// 订单编号
        /// </summary>
        public int OrderNum { get { return m_orderNum; } }

        private int m_randomDigit;
        /// <summary>
        /// 随机码
        /// </summary>
        public int Random { get { return m_randomDigit; } }

        /// <summary>
        /// 验证码
        /// </summary>
        private int m_validateDigit;
        public int ValidateDigit { get { return m_validateDigit; } set { m_validateDigit = value; } }

        /// <summary>
        /// compare the content
        /// </summary>
        /// <param name="ob"></param>
        /// <returns></returns>
        public override bool Equals(object ob)
        {
            // The validate digit is ignored, so ids that differ only in it compare equal.
            // GetHashCode uses the same three fields.
            if (ob is TrackingIDStruct)
            {
                TrackingIDStruct tob = (TrackingIDStruct)ob;
                if (m_seconds == tob.m_seconds && m_orderNum == tob.m_orderNum && m_randomDigit == tob.m_randomDigit)
                    return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_seconds.GetHashCode() ^ this.m_orderNum.GetHashCode() ^ this.m_randomDigit.GetHashCode();
        }

        /// <summary>
        /// 将字段换算成一个数字
        /// </summary>
        /// <returns></returns>
        public long GetNum()
        {
            // Seconds 5, order 42 and random 3 give 500000000 + 4200 + 30 = 500004230.
            long ret = 0;
            ret += (m_randomDigit * RANUpper);  //十位
            ret += (m_orderNum * RANradix);     //百位
            ret += (m_seconds * 100000000L);  //亿位
            return ret;
        }

        /// <summary>
        /// 将字段换算成pointid
        /// </summary>
        /// <returns></returns>
        public long GetTrackingID()
        {
            // Returns -1 for an unset validate digit, a random digit of 10 or more, or an order
            // number of 1000000 or more.
            if (m_validateDigit < 0 || m_randomDigit >= RANUpper || m_orderNum >= ORDERUpper || m_orderNum >= SECONDSradix / ORDERradix)
            {
                return -1;
            }
            // Seconds 5, order 42, random 3 and validate 7 give 5000000000 + 42000 + 300 + 7 =
            // 5000042307. Each int is multiplied by a long constant, so the products are computed
            // as long.
            long ret = 0;
            ret += m_validateDigit;      //末尾验证码
            ret += (m_randomDigit * RANradix);  //末两位为随机数
            ret += (m_orderNum * ORDERradix);     //千位订单号
            ret += (m_seconds * SECONDSradix);  //亿位时间
            return ret;
        }

    }
}
