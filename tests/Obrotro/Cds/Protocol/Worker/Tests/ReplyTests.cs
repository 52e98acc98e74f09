/*
 * Pins the wire form of Reply by writing it with DataContractSerializer to UTF-8 XML text and
 * reading it back. One test checks four rules in turn: the root namespace, that an unset key list
 * is left out, that keys and reasons survive a round trip, and that an unknown element is carried
 * through a read and write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Xunit;

namespace Obrotro.Cds.Protocol.Worker.Tests
{
    public class ReplyTests
    {
        /// <summary>
        /// One serializer for Reply is shared by Write and Read, so both use the same contract
        /// settings.
        /// </summary>
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Reply));

        private static string Write(Reply reply)
        {
            MemoryStream stream = new MemoryStream();
            Serializer.WriteObject(stream, reply);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        private static Reply Read(string xml) => (Reply)Serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

        [Fact]
        public void ReplyKeepsItsWireRules()
        {
            string empty = Write(new Reply());
            Assert.Contains("xmlns=\"http://schemas.obrotro.com/CBP\"", empty);
            // A new Reply has no FailedSessionKeys set, and the element must not appear at all.
            Assert.DoesNotContain("FailedSessionKeys", empty);

            // The same key goes into both the list and the reason map, so one lookup checks that
            // they agree.
            Guid key = Guid.NewGuid();
            Reply read = Read(Write(new Reply { FailedSessionKeys = new List<Guid> { key },
                                                FailedSessionKeysWithReason = new Dictionary<Guid, string> { { key, "busy" } } }));
            Assert.Equal(new[] { key }, read.FailedSessionKeys);
            Assert.Equal("busy", read.FailedSessionKeysWithReason[key]);

            // Inserts an element Reply does not define just before the closing tag, which must
            // read exactly </Reply> with no prefix.
            string newer = empty.Replace("</Reply>", "<Zeta>kept</Zeta></Reply>");
            Assert.Contains("<Zeta>kept</Zeta>", Write(Read(newer)));
        }
    }
}
