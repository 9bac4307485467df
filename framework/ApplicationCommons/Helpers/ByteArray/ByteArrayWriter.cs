/*
 * Collects bytes in order: single bytes as given, text as the bytes of the encoding passed to the
 * constructor. Each write returns the writer so calls chain, and ToArray copies out everything
 * written so far without clearing it, so writing can go on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace com.aldalin.neofiscaldriver.ApplicationCommons.Helpers.ByteArray
{
    /// <summary>
    /// Builds a byte array from bytes and from text in one encoding.
    /// </summary>
    public class ByteArrayWriter
    {
        #region Поля и свойства
        private readonly Encoding encoding;
        private readonly List<Byte> bytes = new List<Byte>();
        #endregion

        #region Конструкторы
        public ByteArrayWriter(Encoding encoding)
        {
            this.encoding = encoding;
        }
        #endregion

        #region Методы
        public ByteArrayWriter WriteByte(Byte value)
        {
            bytes.Add(value);
            return this;
        }

        public ByteArrayWriter WriteText(String text)
        {
            bytes.AddRange(encoding.GetBytes(text));
            return this;
        }

        public Byte[] ToArray()
        {
            return bytes.ToArray();
        }
        #endregion
    }
}
