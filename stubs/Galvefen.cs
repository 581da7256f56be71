// Stand-in for the foundation library and the client's data-access servers (Galvefen.*): the
// thread pool, query conditions, result messages, the models, and the two settings tables kept
// in memory.
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.YG;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Galvefen.Foundation.Utils
{
    public static class ThreadPoolHelper
    {
        public static void QueueUserWorkItem(WaitCallback callback)
        {
            ThreadPool.QueueUserWorkItem(callback);
        }
    }
}

namespace Galvefen.Foundation.Condition
{
    public enum ConditionOperator { 等于 }

    public class ConditionInfo
    {
        public ConditionInfo(string field, object value)
        {
            Field = field;
            Value = value;
        }

        /// <summary>
        /// The in-memory tables compare for equality and do not read the flag.
        /// </summary>
        public ConditionInfo(string field, object value, ConditionOperator op, bool flag)
            : this(field, value)
        {
        }

        public string Field { get; private set; }
        public object Value { get; private set; }
    }

    public class Condition
    {
        internal readonly List<ConditionInfo> Infos = new List<ConditionInfo>();
        public string TableName { get; set; }

        public void AndCondition(ConditionInfo info)
        {
            Infos.Add(info);
        }
    }
}

namespace Galvefen.Foundation.Message
{
    public class MsgHeader
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class GalvefenMsg<T>
    {
        public MsgHeader Header { get; set; }
        public T Body { get; set; }
    }
}

namespace Galvefen.DAL.Interface.YG
{
    public interface IYgRatepanelCcySetDALServer
    {
        GalvefenMsg<List<YgRatepanelCcySet>> Select(Condition condition);
        GalvefenMsg<List<YgRatepanelCcySet>> UpdateBatch(List<YgRatepanelCcySet> rows, Condition condition);
    }

    public interface IYgRatetableCcySetDALServer
    {
        GalvefenMsg<List<YgRatetableCcySet>> Select(Condition condition);
        GalvefenMsg<List<YgRatetableCcySet>> UpdateBatch(List<YgRatetableCcySet> rows, Condition condition);
    }

    /// <summary>
    /// A table kept in memory. Select returns the rows whose fields equal every condition's value;
    /// UpdateBatch replaces the rows that match the condition with the given ones.
    /// </summary>
    public class MemoryDALServer<T>
    {
        private readonly List<T> rows = new List<T>();

        public GalvefenMsg<List<T>> Select(Condition condition)
        {
            lock (rows)
                return Success(rows.Where(r => Matches(r, condition)).ToList());
        }

        public GalvefenMsg<List<T>> UpdateBatch(List<T> data, Condition condition)
        {
            lock (rows)
            {
                rows.RemoveAll(r => Matches(r, condition));
                rows.AddRange(data);
            }
            return Success(data);
        }

        private static bool Matches(T row, Condition condition)
        {
            return condition.Infos.All(c => Equals(typeof(T).GetProperty(c.Field).GetValue(row), c.Value));
        }

        private static GalvefenMsg<List<T>> Success(List<T> body)
        {
            return new GalvefenMsg<List<T>> { Header = new MsgHeader { Success = true }, Body = body };
        }
    }

    public class YgRatepanelCcySetDALServer : MemoryDALServer<YgRatepanelCcySet>, IYgRatepanelCcySetDALServer
    {
    }

    public class YgRatetableCcySetDALServer : MemoryDALServer<YgRatetableCcySet>, IYgRatetableCcySetDALServer
    {
    }
}

namespace Galvefen.Model.YG
{
    public class YgPair
    {
        public string Shortname { get; set; }
        public int? Dps { get; set; }
        public int? Bignumoffset { get; set; }
        public int? Bignums { get; set; }
        public int? FwdDispDps { get; set; }
    }

    public class YgTerm
    {
        public string Shortname { get; set; }
    }

    public class YgSymbolRt
    {
        public string Symbol { get; set; }
        public long? OfrGrpgId { get; set; }
    }

    public class YgRatetableCcySet
    {
        public string Account { get; set; }
        public string Symbol { get; set; }
        public string Theorder { get; set; }
        public string TradingStyle { get; set; }
        public string Updatetime { get; set; }
    }

    public class YgRatepanelCcySet : YgRatetableCcySet
    {
        public string Tenor { get; set; }
    }
}

namespace Galvefen.Model.Pricing
{
    public class ExtOfrPrice
    {
        public decimal? Spot_Buy_Prc { get; set; }
        public decimal? Spot_Sell_Prc { get; set; }
        public decimal? Buy_Swppt_Num { get; set; }
        public decimal? HGST_BUY_PRC { get; set; }
        public decimal? LWST_BUY_PRC { get; set; }
        public decimal? OPNQTN_BUY_PRC { get; set; }
        public decimal? CLSQT_BUY_PRC { get; set; }
    }
}
