/*
 * Groups an event's sending dependency object, its EventArgs and one extra value into a single
 * mutable object with no logic of its own.
 */
using System;
using System.Windows;

namespace SyteVia.Framework
{
    public class EventCommandParameter
    {
        private EventArgs _eventArgs;

        public DependencyObject Sender { get; set; }

        public EventArgs EventArgs
        {
            get { return _eventArgs; }
            set { _eventArgs = value; }
        }

        public Object Parameter { get; set; }
    }
}
