/*
 * Data contract returned by several session-manager operations. It reports failures as strings, as
 * Guids, and as Guid-to-string entries, and it also carries a recording status flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrotro.Cds.Protocol.Worker
{
    [DataContract(Namespace = Constants.TRINITY_NAMESPACE)]
    public class Reply : IExtensibleDataObject
    {
        private ExtensionDataObject extData;
        private IList<string> failed;
        private bool recordingStatus;
        private IList<Guid> failedSessionKeys;
        private IDictionary<Guid, string> failedSessionKeysWithReason;

        public ExtensionDataObject ExtensionData
        {
            get { return extData; }
            set { extData = value; }
        }

        [DataMember]
        public IList<string> Failed
        {
            get { return failed; }
            set { failed = value; }
        }

        [DataMember]
        public bool RecordingStatus
        {
            get { return recordingStatus; }
            set { recordingStatus = value; }
        }

        /// <summary>
        /// Members without an Order are serialized first, and these two follow by Order.
        /// EmitDefaultValue=false leaves them out when they are null, so peers that lack these
        /// members see the same message.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 2)]
        public IList<Guid> FailedSessionKeys
        {
            get { return failedSessionKeys; }
            set { failedSessionKeys = value; }
        }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 3)]
        public IDictionary<Guid, string> FailedSessionKeysWithReason
        {
            get { return failedSessionKeysWithReason; }
            set { failedSessionKeysWithReason = value; }
        }
    }
}
