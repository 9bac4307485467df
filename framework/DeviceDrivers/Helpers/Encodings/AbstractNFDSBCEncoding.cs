using System;
using System.Collections.Generic;
using System.Text;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Helpers.Encodings
{
    /// <summary>
    /// Single-byte code table: byte n is the n-th entry of the table, one byte a character both
    /// ways. A character missing from the table is encoded by EncodeBestFitFallback, or as '?';
    /// a byte whose entry is null decodes to '?'.
    /// </summary>
    public abstract class AbstractNFDSBCEncoding : Encoding
    {
        #region Поля и свойства
        private const Char Unknown = '?';
        private readonly String name;
        private readonly Char?[] decodeTable = new Char?[256];
        private readonly Dictionary<Char, Byte> encodeTable = new Dictionary<Char, Byte>();

        public override String EncodingName
        {
            get
            {
                return name;
            }
        }
        #endregion

        #region Конструкторы
        protected AbstractNFDSBCEncoding(String name)
        {
            this.name = name;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Entry n is the character of byte n; a character is encoded to its first place.
        /// </summary>
        protected void TABLE(params Nullable<Int32>[] table)
        {
            for (int i = 0; i < table.Length; i++)
            {
                if (table[i] != null)
                {
                    Char character = (Char)table[i].Value;
                    decodeTable[i] = character;
                    encodeTable.TryAdd(character, (Byte)i);
                }
            }
        }

        protected virtual Nullable<Byte> EncodeBestFitFallback(Char source)
        {
            return null;
        }

        public override Int32 GetByteCount(Char[] chars, Int32 index, Int32 count)
        {
            return count;
        }

        public override Int32 GetBytes(Char[] chars, Int32 charIndex, Int32 charCount, Byte[] bytes, Int32 byteIndex)
        {
            for (int i = 0; i < charCount; i++)
            {
                Char character = chars[charIndex + i];
                Byte value;
                if (!encodeTable.TryGetValue(character, out value))
                {
                    value = EncodeBestFitFallback(character) ?? (Byte)Unknown;
                }
                bytes[byteIndex + i] = value;
            }
            return charCount;
        }

        public override Int32 GetCharCount(Byte[] bytes, Int32 index, Int32 count)
        {
            return count;
        }

        public override Int32 GetChars(Byte[] bytes, Int32 byteIndex, Int32 byteCount, Char[] chars, Int32 charIndex)
        {
            for (int i = 0; i < byteCount; i++)
            {
                chars[charIndex + i] = decodeTable[bytes[byteIndex + i]] ?? Unknown;
            }
            return byteCount;
        }

        public override Int32 GetMaxByteCount(Int32 charCount)
        {
            return charCount;
        }

        public override Int32 GetMaxCharCount(Int32 byteCount)
        {
            return byteCount;
        }
        #endregion
    }
}
