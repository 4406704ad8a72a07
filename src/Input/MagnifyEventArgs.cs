using System;

namespace OpenTK.Input
{
    /// <summary>
    /// Provides data for the MagnifyGesture event.
    /// </summary>
    public class MagnifyEventArgs : EventArgs
    {
        #region - Fields

        /// <summary>
        /// Scale factor carried by the pinch gesture.
        /// </summary>
        double magnification;

        #endregion

        #region - Constructors
        
        /// <summary>
        /// Constructs a new MagnifyEventArgs instance with the given magnification.
        /// </summary>
        public MagnifyEventArgs(double magnification)
        {
            // Assigned through the property so the internal setter is the single write path.
            Magnification = magnification;
        }


       
        /// <summary>
        /// Constructs a new MagnifyEventArgs instance from an existing instance.
        /// </summary>
        /// <param name="args">The existing instance to copy.</param>
        public MagnifyEventArgs(MagnifyEventArgs args) : this(args.magnification) { }

        #endregion

        #region - Public Members

        public double Magnification
        {
            get { return magnification; }
            // Only assemblies inside OpenTK can change the value once the event is constructed.
            internal set { magnification = value; }
        }

        #endregion
    }
}
