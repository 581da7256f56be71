// Stand-in for the trading client's common library (Brivalin.Common): logging, the signed-in
// user, result checks, the per-user value store and the price feed.
using Galvefen.Foundation.Message;
using Galvefen.Model.Pricing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.Common
{
    public delegate void Simple();

    public static class LogHelper
    {
        public static void Error(string message)
        {
            Console.Error.WriteLine(message);
        }

        public static void Error(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }

    /// <summary>
    /// The signed-in user; here the user of the operating system.
    /// </summary>
    public static class LocalEnv
    {
        public static UserInfo UserInfo { get; } = new UserInfo { UserName = Environment.UserName };
    }

    public class UserInfo
    {
        public string UserName { get; set; }
    }

    public static class WebServicesHelper
    {
        /// <summary>
        /// True when the header says success; a failure is logged when showError is set.
        /// </summary>
        public static bool CheckResult(MsgHeader header, bool showError)
        {
            if (header != null && header.Success) return true;
            if (showError) LogHelper.Error(header == null ? "no result" : header.Message);
            return false;
        }
    }
}

namespace Brivalin.Common.DataMemory
{
    public interface IDataMemory
    {
        string GetData(string key, string group, string user);
        void SetData(string key, string value, string group, string user);
    }

    /// <summary>
    /// Values per user, group and key, kept in memory; a value never set reads as null.
    /// </summary>
    public class DataMemory : IDataMemory
    {
        private readonly Dictionary<Tuple<string, string, string>, string> values = new Dictionary<Tuple<string, string, string>, string>();

        public string GetData(string key, string group, string user)
        {
            string value;
            lock (values)
                return values.TryGetValue(Tuple.Create(user, group, key), out value) ? value : null;
        }

        public void SetData(string key, string value, string group, string user)
        {
            lock (values)
                values[Tuple.Create(user, group, key)] = value;
        }
    }
}

namespace Brivalin.Common.Price
{
    public class PriceParas
    {
        public string Type { get; set; }
        public string Instrument { get; set; }
        public string Symbol { get; set; }
        public string Tenor { get; set; }
    }
}

namespace Brivalin.Common.Price.ExtPrice
{
    public interface ISubScribeExtPrice
    {
        void OnPrice(ExtOfrPrice price);
    }

    public interface IExtPrice
    {
        void SubScribePrice(PriceParas paras, ISubScribeExtPrice subscriber);
        void UnSubScribePrice(PriceParas paras, ISubScribeExtPrice subscriber);
    }

    /// <summary>
    /// The client's price feed: keeps its subscribers and hands each published price to those of
    /// the same symbol and tenor.
    /// </summary>
    public class ExtPriceService : IExtPrice
    {
        private readonly List<KeyValuePair<PriceParas, ISubScribeExtPrice>> subscriptions = new List<KeyValuePair<PriceParas, ISubScribeExtPrice>>();

        public void SubScribePrice(PriceParas paras, ISubScribeExtPrice subscriber)
        {
            lock (subscriptions)
                subscriptions.Add(new KeyValuePair<PriceParas, ISubScribeExtPrice>(paras, subscriber));
        }

        /// <summary>
        /// Drops the subscriber's subscription with the same parameters.
        /// </summary>
        public void UnSubScribePrice(PriceParas paras, ISubScribeExtPrice subscriber)
        {
            lock (subscriptions)
                subscriptions.RemoveAll(s => s.Value == subscriber && s.Key.Type == paras.Type && s.Key.Instrument == paras.Instrument
                    && s.Key.Symbol == paras.Symbol && s.Key.Tenor == paras.Tenor);
        }

        public void Publish(string symbol, string tenor, ExtOfrPrice price)
        {
            List<ISubScribeExtPrice> subscribers;
            lock (subscriptions)
                subscribers = subscriptions.Where(s => s.Key.Symbol == symbol && s.Key.Tenor == tenor).Select(s => s.Value).ToList();
            foreach (ISubScribeExtPrice subscriber in subscribers)
                subscriber.OnPrice(price);
        }
    }
}
