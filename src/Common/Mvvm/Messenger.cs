namespace BloggerAutoPoster.Common.Mvvm
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Passes named messages from view models to the views that registered for them.
    /// </summary>
    public class Messenger
    {
        private readonly Dictionary<string, List<Action>> _callbacks = new Dictionary<string, List<Action>>();

        public void Register(string message, Action callback)
        {
            List<Action> callbacks;
            if (!_callbacks.TryGetValue(message, out callbacks))
            {
                callbacks = new List<Action>();
                _callbacks.Add(message, callbacks);
            }
            callbacks.Add(callback);
        }

        /// <summary>
        /// Runs every callback registered for the message; a message nobody listens to does nothing.
        /// </summary>
        public void NotifyColleagues(string message)
        {
            List<Action> callbacks;
            if (!_callbacks.TryGetValue(message, out callbacks))
                return;

            foreach (var callback in callbacks.ToArray())
                callback();
        }
    }
}
