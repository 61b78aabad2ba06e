using System;

namespace Observable {
    /// <summary>
    /// Tells every subscribed listener each value it rises, in the order they subscribed.
    /// </summary>
    public class Subject<T> {
        private Action<T> listeners;

        public void Subscribe(Action<T> listener) {
            listeners += listener;
        }

        public void Rise(T value) {
            if (listeners != null) {
                listeners(value);
            }
        }
    }

    /// <summary>
    /// A Subject whose notifications carry no value.
    /// </summary>
    public class Subject {
        private Action listeners;

        public void Subscribe(Action listener) {
            listeners += listener;
        }

        public void Rise() {
            if (listeners != null) {
                listeners();
            }
        }
    }
}
