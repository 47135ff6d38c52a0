using System;
using Enums = GaldeLia.Enums;


namespace GaldeLia
{
    /// <summary>
    /// A custom attribute used by the Send To Machine management to discern whether a type is
    /// safe to send directly to the machine or whether it should heed warnings and useful information within the
    /// support material.  For example the Shape type does not have an attribute and manual review of the NC
    /// code/generation process used should be undertaken.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SendDirectToMachineAttribute : Attribute
    {
        /// <summary>
        /// The attribute applies only to classes; a type without it gives no direct-send setting,
        /// so its NC code and the way it was generated need manual checking before sending.
        /// </summary>
        readonly Enums.DirectSendControl directSendControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="SendDirectToMachineAttribute"></see> class.
        /// </summary>
        /// <param name="directSendControl">The direct send control.</param>
        public SendDirectToMachineAttribute(Enums.DirectSendControl directSendControl)
        {
            // The value is fixed at construction, so every use of the attribute on a type carries
            // a single, unchangeable setting.
            this.directSendControl = directSendControl;
        }

        /// <summary>
        /// Gets the direct send control.
        /// </summary>
        /// <value>The direct send control.</value>
        public Enums.DirectSendControl DirectSendControl
        {
            get
            {
                return directSendControl;
            }
        }
    }
}
