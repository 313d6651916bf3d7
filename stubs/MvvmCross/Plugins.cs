// Stand-in for the MvvmCross plugins FieldBinding, Messenger and Color: observable fields that raise Changed
// when their value changes, a messenger that delivers published messages to subscribers, a colour converter base.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MvvmCross.Plugin.FieldBinding
{
    public interface INC<T>
    {
        T Value { get; set; }
        event EventHandler Changed;
    }

    public class NC<T> : INC<T>
    {
        T _value;

        public NC()
        {
        }

        public NC(T value)
        {
            _value = value;
        }

        public event EventHandler Changed;

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                    return;
                _value = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public interface INCString : INC<string>
    {
    }

    public class NCString : NC<string>, INCString
    {
        public NCString()
        {
        }

        public NCString(string value) : base(value)
        {
        }
    }

    public interface INCList<T> : INC<IList<T>>
    {
    }

    public class NCList<T> : NC<IList<T>>, INCList<T>
    {
        public NCList()
        {
        }

        public NCList(IList<T> value) : base(value)
        {
        }
    }

    public interface INCDictionary<TKey, TValue> : INC<IDictionary<TKey, TValue>>
    {
    }

    public class NCDictionary<TKey, TValue> : NC<IDictionary<TKey, TValue>>, INCDictionary<TKey, TValue>
    {
        public NCDictionary(IDictionary<TKey, TValue> value) : base(value)
        {
        }
    }
}

namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        /// <summary>
        /// The sender is discarded and no Sender property exists, whereas MvvmCross messages keep
        /// their sender.
        /// </summary>
        protected MvxMessage(object sender)
        {
        }
    }

    public sealed class MvxSubscriptionToken
    {
        internal MvxSubscriptionToken(Type messageType, Action<object> action)
        {
            MessageType = messageType;
            Action = action;
        }

        internal Type MessageType { get; }
        internal Action<object> Action { get; }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        readonly List<MvxSubscriptionToken> _subscriptions = new List<MvxSubscriptionToken>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            // The delivery action is held strongly until Unsubscribe, whereas MvvmCross by default
            // holds a weak reference kept alive by the token.
            var token = new MvxSubscriptionToken(typeof(TMessage), message => deliveryAction((TMessage)message));
            lock (_subscriptions)
                _subscriptions.Add(token);
            return token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage
        {
            lock (_subscriptions)
                _subscriptions.Remove(mvxSubscriptionId);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<MvxSubscriptionToken> subscribers;
            lock (_subscriptions)
                subscribers = _subscriptions.Where(x => x.MessageType.IsInstanceOfType(message)).ToList();
            foreach (var subscriber in subscribers)
                subscriber.Action(message);
        }
    }
}

namespace MvvmCross.Plugin.Color
{
    public abstract class MvxColorValueConverter<T>
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Convert((T)value, parameter, culture);

        protected abstract System.Drawing.Color Convert(T value, object parameter, CultureInfo culture);
    }
}
