// Stand-in for the SNMP library that SNMPHelper.cs and IPSLAOperation.cs import (no registry serves
// it): an SNMP v2c message and its BER encoding, shared by the library's Agent and the router stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolarWinds.Common.SnmpNet.Voip
{
    /// <summary>One variable binding as it travels: the OID, the value's BER tag and its content bytes.</summary>
    public class Varbind
    {
        public string Oid;
        public int Tag;
        public byte[] Data;

        public Varbind(string oid, int tag, byte[] data)
        {
            Oid = oid;
            Tag = tag;
            Data = data ?? new byte[0];
        }
    }

    public class SnmpMessage
    {
        public int Version;
        public string Community;
        public int PduType;
        public int RequestId;
        public int ErrorStatus;
        public int ErrorIndex;
        public List<Varbind> Varbinds = new List<Varbind>();

        public byte[] Encode()
        {
            var list = new MemoryStream();
            foreach (Varbind vb in Varbinds)
                Write(list, 0x30, Concat(Tlv(0x06, EncodeOid(vb.Oid)), Tlv(vb.Tag, vb.Data)));
            byte[] pdu = Concat(Tlv(0x02, EncodeInteger(RequestId)), Tlv(0x02, EncodeInteger(ErrorStatus)),
                Tlv(0x02, EncodeInteger(ErrorIndex)), Tlv(0x30, list.ToArray()));
            return Tlv(0x30, Concat(Tlv(0x02, EncodeInteger(Version)),
                Tlv(0x04, System.Text.Encoding.UTF8.GetBytes(Community)), Tlv(PduType, pdu)));
        }

        /// <summary>Throws an exception on anything that is not a well-formed SNMP message.</summary>
        public static SnmpMessage Decode(byte[] data)
        {
            int pos = 0, tag;
            byte[] message = Read(data, ref pos, out tag, 0x30);
            pos = 0;
            var m = new SnmpMessage();
            m.Version = (int)DecodeInteger(Read(message, ref pos, out tag, 0x02));
            m.Community = System.Text.Encoding.UTF8.GetString(Read(message, ref pos, out tag, 0x04));
            byte[] pdu = Read(message, ref pos, out m.PduType, -1);
            pos = 0;
            m.RequestId = (int)DecodeInteger(Read(pdu, ref pos, out tag, 0x02));
            m.ErrorStatus = (int)DecodeInteger(Read(pdu, ref pos, out tag, 0x02));
            m.ErrorIndex = (int)DecodeInteger(Read(pdu, ref pos, out tag, 0x02));
            byte[] list = Read(pdu, ref pos, out tag, 0x30);
            for (pos = 0; pos < list.Length; )
            {
                byte[] vb = Read(list, ref pos, out tag, 0x30);
                int vpos = 0, vtag;
                string oid = DecodeOid(Read(vb, ref vpos, out vtag, 0x06));
                byte[] value = Read(vb, ref vpos, out vtag, -1);
                m.Varbinds.Add(new Varbind(oid, vtag, value));
            }
            return m;
        }

        public static byte[] Tlv(int tag, byte[] content)
        {
            var s = new MemoryStream();
            Write(s, tag, content);
            return s.ToArray();
        }

        private static void Write(MemoryStream s, int tag, byte[] content)
        {
            s.WriteByte((byte)tag);
            if (content.Length < 0x80)
                s.WriteByte((byte)content.Length);
            else
            {
                byte[] len = EncodeUnsigned((ulong)content.Length).SkipWhile(b => b == 0).ToArray();
                s.WriteByte((byte)(0x80 | len.Length));
                s.Write(len, 0, len.Length);
            }
            s.Write(content, 0, content.Length);
        }

        /// <summary>Reads one TLV at pos; expect is the tag required there, or -1 for any.</summary>
        private static byte[] Read(byte[] data, ref int pos, out int tag, int expect)
        {
            if (pos + 2 > data.Length) throw new FormatException("BER data ends early.");
            tag = data[pos++];
            if (expect >= 0 && tag != expect)
                throw new FormatException(String.Format("BER tag 0x{0:X2} found where 0x{1:X2} was expected.", tag, expect));
            int len = data[pos++];
            if (len >= 0x80)
            {
                int count = len & 0x7F;
                len = 0;
                for (int i = 0; i < count; i++)
                    len = (len << 8) | data[pos++];
            }
            if (len < 0 || pos + len > data.Length) throw new FormatException("BER length runs past the data.");
            byte[] content = new byte[len];
            Array.Copy(data, pos, content, 0, len);
            pos += len;
            return content;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        /// <summary>INTEGER: two's complement in the fewest bytes.</summary>
        public static byte[] EncodeInteger(long value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            } while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        /// <summary>Counter32, Gauge32, TimeTicks, Counter64: unsigned, with a leading 0 where the top bit is set.</summary>
        public static byte[] EncodeUnsigned(ulong value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            } while (value != 0);
            if ((bytes[0] & 0x80) != 0) bytes.Insert(0, 0);
            return bytes.ToArray();
        }

        public static long DecodeInteger(byte[] data)
        {
            long value = data.Length > 0 && (data[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte b in data)
                value = (value << 8) + b;
            return value;
        }

        public static ulong DecodeUnsigned(byte[] data)
        {
            ulong value = 0;
            foreach (byte b in data)
                value = (value << 8) | b;
            return value;
        }

        public static byte[] EncodeOid(string oid)
        {
            uint[] arcs = oid.Trim('.').Split('.').Select(uint.Parse).ToArray();
            if (arcs.Length < 2) throw new FormatException("An OID needs at least two arcs: " + oid);
            var bytes = new List<byte>();
            for (int i = 1; i < arcs.Length; i++)
            {
                ulong arc = i == 1 ? arcs[0] * 40UL + arcs[1] : arcs[i];
                var sub = new List<byte> { (byte)(arc & 0x7F) };
                for (arc >>= 7; arc != 0; arc >>= 7)
                    sub.Insert(0, (byte)(0x80 | (arc & 0x7F)));
                bytes.AddRange(sub);
            }
            return bytes.ToArray();
        }

        public static string DecodeOid(byte[] data)
        {
            var arcs = new List<ulong>();
            ulong arc = 0;
            foreach (byte b in data)
            {
                arc = (arc << 7) | (ulong)(b & 0x7F);
                if ((b & 0x80) != 0) continue;
                if (arcs.Count == 0)
                {
                    arcs.Add(Math.Min(arc / 40, 2));
                    arcs.Add(arc - arcs[0] * 40);
                }
                else
                    arcs.Add(arc);
                arc = 0;
            }
            return String.Join(".", arcs);
        }
    }
}
