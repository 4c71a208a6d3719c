using System;

namespace SnowSurvival
{
    /// <summary>Base class for all device events.</summary>
    /// <typeparam name="O">Object type that spawned the event.</typeparam>
    /// <typeparam name="S">State structure for the device.</typeparam>
    public class InputDeviceEventArgs<O, S> : EventArgs
    {
        /// <summary>Object that spawned the event.</summary>
        public O Object;
        /// <summary>Device spawning this event.</summary>
        public InputDevice<S> Device;
        /// <summary>State structure associated with this event.</summary>
        public S State;

        /// <summary>Constructor for the device event args.</summary>
        /// <param name="Object">Object spawning this event.</param>
        /// <param name="Device">Device spawning this event.</param>
        public InputDeviceEventArgs(O Object, InputDevice<S> Device)
        {
            this.Object = Object;
            this.Device = Device;
            // The state is read once, when the event is created, so a null Device throws here
            // rather than later.
            this.State = Device.State;
        }
    }
}
