namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A
{
    #region using directives

    using com.aldalin.neofiscal.Commons.Validation.Assertions;
    using com.aldalin.neofiscal.Commons.Validation.Assertions.Assertors;
    using com.aldalin.neofiscal.Commons.Validation.Exceptions;
    using com.aldalin.neofiscal.Commons.Helpers;
    using DeviceDrivers.Helpers;
    using Encodings;
    using Enums;
    using Exceptions;
    using Responses;
    using System;
    using System.Collections;
    using com.aldalin.neofiscaldriver.ApplicationCommons.Helpers.ByteArray;
    using ApplicationCommons.Extensions.ByteArray;
    using System.Linq;
    using System.Text;
    using ApplicationCommons.Helpers;
    using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses;
    #endregion

    /// <summary>
    ///   Драйвер устройств чековой печати MULEX P80A
    /// </summary>
    public class MulexP80ADeviceDriver : ASCII
    {
        #region Properties

        /// <summary>
        ///   протокол обмена МФУ
        /// </summary>
        protected MulexP80AProtocolImplementation ProtocolImplementation { get; set; }

        /// <summary>
        /// Кодировака по умолчанию.
        /// P80A создавался под руководством китайцев (или другого восточного народа). 
        /// В 4ой модели анализ сопроводительной документации показал, что ASCII кодировка используется 
        /// в основном для команд вывода штрихкодов. 
        /// В тоже время, наиболее полной объявленной кодировкой для ruR является windows-1251.
        /// На тестовых кассах выяснилось, что восточный народ не знает о кодировках, 
        /// умалчивает о наличии/поддержке других кодировок (русская 1251 или совместимая 866). 
        /// Можно сделать только предположения: 
        /// * либо команда ESC R n. (выбор Количество знаков, содержащих национальные символы) оперирует буквами разных алфавитов,
        /// * возможно есть другая команда отдельного вывода однобайтовых символов, для кода 128 и выше 
        /// (с++/линукс дрова умаляют о таком, как и большая часть документации).
        /// </summary>
        protected Encoding DefaultEncoding { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Registers the Windows code pages (1251, 866 and others) that Buffer(int, String) looks up.
        /// </summary>
        static MulexP80ADeviceDriver()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="protocolImplementation">протокол обмена МФУ</param>
        public MulexP80ADeviceDriver(MulexP80AProtocolImplementation protocolImplementation)
        {
            // Nothing here checks for null; every command method dereferences this field.
            ProtocolImplementation = protocolImplementation;
            // Every string overload of Buffer and both barcode commands use this encoding unless a
            // code page or encoding is given.
            DefaultEncoding = new MulexP80AKazakhstanEncoding();
        }

        #endregion

        #region Methods
        
        /// <summary>
        ///   Печатает одну строку
        /// </summary>
        public void PrintAndLineFeed()
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x0A
            });
        }

        /// <summary>
        ///   Перемещает бумагу вперёд на n строк
        /// </summary>
        public void PrintAndFeedNLines(byte n)
        {
            // The byte n is sent unchanged; no range is enforced here.
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x64, n
            });
        }

        /// <summary>
        ///   Перемещает бумагу вперёд на n точечных линий
        /// </summary>
        public void PrintAndFeedNDotRows(byte n)
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x4A, n
            });
        }

        /// <summary>
        ///   Задаёт количество пробелов, добавляемых к концу знака символа
        /// </summary>
        public void SetCharacterRightSideSpacing(byte n)
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x20, n
            });
        }

        /// <summary>
        ///   Селектор режимов печати MulexP80AFont 
        /// </summary>
        public void SelectPrintModes(MulexP80AFont characterFont = MulexP80AFont.A,
                                                 bool emphasized = false,
                                                 bool doubleHigh = false,
                                                 bool doubleWide = false,
                                                 bool underlined = false)
        {
            // BitArray index 0 becomes the lowest bit, so font B sets bit 0, emphasized bit 3,
            // double high bit 4, double wide bit 5 and underlined bit 7. For example, font B with
            // underline gives 0x81.
            var n = BinaryHelper.ToByte( new BitArray ( new[]{
                characterFont == MulexP80AFont.B,
                false,
                false,
                emphasized,
                doubleHigh,
                doubleWide,
                false,
                underlined
            }) );

            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x21, n
            });
        }

        /// <summary>
        ///   Выбирает один из шрифтов для печати знаков
        /// </summary>
        public void SelectCharacterFont(MulexP80AFont characterFont)
        {
            // The enum value is cast straight to the parameter byte, so the enum numbering must
            // match what the device expects.
            var n = (byte) characterFont;
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x4D, n
            });
        }

        /// <summary>
        ///   Выбирает кодовую страницу знаков
        /// </summary>
        public void SelectCharacterCodeTable(MulexP80ACharacterCodeTable characterCodeTable)
        {
            var n = (byte) characterCodeTable;
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x74, n
            });
        }

        /// <summary>
        ///   Выбирает международные наборы знаков
        /// </summary>
        public void SelectInternationalCharacterSet(MulexP80ACharacterSet characterSet)
        {
            var n = (byte) characterSet;
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x52, n
            });
        }

        /// <summary>
        ///   Выбирает сторону выравнивания
        /// </summary>
        public void SelectJustification(MulexP80AJustification justification)
        {
            var n = (byte) justification;
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x61, n
            });
        }

        /// <summary>
        ///   Задает левое поле
        /// </summary>
        public void SetLeftMargin(ushort n)
        {
            // Two-byte little-endian split. For example, 300 gives nL = 44 and nH = 1.
            var nL = (byte) (n % 256);
            var nH = (byte) (n / 256);

            ProtocolImplementation.SendCommand(new byte[] {
                0x1D, 0x4C, nL, nH
            });
        }

        /// <summary>
        ///   Задает область ширины печати
        /// </summary>
        public void SetPrintingAreaWidth(ushort n)
        {
            var nL = (byte) (n % 256);
            var nH = (byte) (n / 256);

            ProtocolImplementation.SendCommand(new byte[] {
                0x1D, 0x57, nL, nH
            });
        }

        /// <summary>
        ///   Устанавливает интервал между строками, используя текущую единицу вертикального или горизонтального движения
        /// </summary>
        public void SetLineSpacing(byte n)
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x33, n
            });
        }

        /// <summary>
        ///   Очищает буфер данных печати
        /// </summary>
        public void InitializePrinter()
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x40
            });
        }

        /// <summary>
        ///   Устанавливает минимальную единицу перемещения по горизонтали и вертикали
        /// </summary>
        public void SetHorizontalAndVerticalMinimumMotionUnits(byte x, byte y)
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x1D, 0x50, x, y
            });
        }

        /// <summary>
        ///   Звуковой сигнал
        /// </summary>
        public void MakeBeep(byte beepsCount = 1, byte beepDuration = 1)
        {
            // Both values are clamped to 1..9, and a value of 0 becomes 1. For example, 12 beeps
            // are sent as 9.
            var n = (byte) (beepsCount != 0 ? (beepsCount > 9 ? 9 : beepsCount) : 1);
            var t = (byte) (beepDuration != 0 ? (beepDuration > 9 ? 9 : beepDuration) : 1);
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x42, n, t
            });
        }

        /// <summary>
        ///   Отменяет режим знаков кандзи
        /// </summary>
        public void CancelKanjiCharacterMode()
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x1C, 0x2e
            });
        }

        /// <summary>
        ///   Печатает черно-белый битовый образ в заданном режиме.
        /// </summary>
        public void PrintRasterBitImage(MulexP80ARasterBitImageMode imageMode, int width, int height, params byte[] graphicData)
        {
            var m = (byte) imageMode;
            // Width and height go out as two-byte little-endian values. Values of 65536 or more,
            // or negative values, are truncated by the byte casts. The bitmap bytes follow the
            // eight-byte header unchanged.
            var xL = (byte) (width % 256);
            var xH = (byte) (width / 256);
            var yL = (byte) (height % 256);
            var yH = (byte) (height / 256);

            ProtocolImplementation.SendCommand(new byte[] {
                0x1D, 0x76, 0x30, m, xL, xH, yL, yH
            }.Concat(graphicData).ToArray()
                );
        }

        /// <summary>
        ///   Выполняет частичную отрезку бумаги
        /// </summary>
        public void PerformPartialKnifeCut()
        {
            ProtocolImplementation.SendCommand(new byte[] {
                0x1B, 0x6D
            });
        }

        /// <summary>
        ///   Выбирает режим резки и резки бумаги на принтере
        /// </summary>
        public void SelectCutModeAndCutPaper(MulexP80ACutMode cutMode, byte n = 00)
        {
            var mode = (byte) cutMode;
            // Only these two modes send anything, so any other enum value is a no-op. n is sent
            // only with FeedAndPartialCut.
            switch(cutMode)
            {
                case MulexP80ACutMode.PartialCut:
                        ProtocolImplementation.SendCommand(new byte[] {
                            0x1D, 0x56, mode
                        });
                    break;
                case MulexP80ACutMode.FeedAndPartialCut:
                        ProtocolImplementation.SendCommand(new byte[] {
                            0x1D, 0x56, mode, n
                        });
                    break;
            }
        }

        /// <summary>
        /// Выбирает тип 2d штрихкода
        /// </summary>
        public void Select2DBarcodeType(MulexP80A2DBarcodeType barcodeType)
        {
            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x5A, (byte)barcodeType });
        }

        /// <summary>
        /// Печатает 2d штрихкод
        /// </summary>
        public void Print2DBarcode(byte m, byte n, byte k, params byte[] data)
        {
            // The data length is sent as two bytes, low first. For example, 300 bytes give pL = 44
            // and pH = 1.
            var dataLength = data.Length;
            var pL = (byte)(dataLength % 256);
            var pH = (byte)(dataLength / 256);

            ProtocolImplementation.SendCommand(new byte[] { 0x1B, 0x5A, m, n, k, pL, pH }
                .Concat(data)
                .ToArray()
                );
        }

        /// <summary>
        /// Печать 2d штрихкода QRCode
        /// </summary>
        public void PrintQRCode(MulexP80AQRCodeModel model = MulexP80AQRCodeModel.Model1, MulexP80AQRCodeModuleSize size = MulexP80AQRCodeModuleSize.x3, MulexP80AQRCodeECCLevel errorCorrectionLevel = MulexP80AQRCodeECCLevel.L, params byte[] data)
        {
            // The model, module size and error correction level must be sent before the data is
            // stored, and printing comes last. The print command prints whatever is in the storage
            // area at that moment.
            SpecifyQRCodeModel(model);

            SetModuleSizeOfQRCode(size);

            SpecifyQRCodeErrorCorrectionLevel(errorCorrectionLevel);

            StoreReceivedDataTo2DCodeDataStorageArea(data);

            Print2DCodeDataIn2DCodeDataStorageArea();
        }

        /// <summary>
        /// The defaults in PrintQRCode apply to callers. The default here is never used, because
        /// the only call passes the model explicitly.
        /// </summary>
        private void SpecifyQRCodeModel(MulexP80AQRCodeModel model = MulexP80AQRCodeModel.Model2)
        {
            // The parameter length of 4 covers cn, fn, n1 and n2.
            var pL = (byte)4;
            var pH = (byte)0;
            var cn = (byte)49;
            var fn = (byte)65;
            var n1 = (byte)model;
            var n2 = (byte) 0;

            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x28, 0x6B, pL, pH, cn, fn, n1, n2 });
        }

        private void SetModuleSizeOfQRCode(MulexP80AQRCodeModuleSize modulesize)
        {
            // The parameter length of 3 covers cn, fn and n.
            var pL = (byte) 3;
            var pH = (byte) 0;
            var cn = (byte) 49;
            var fn = (byte) 67;
            var n = (byte) modulesize;

            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x28, 0x6B, pL, pH, cn, fn, n });
        }

        private void SpecifyQRCodeErrorCorrectionLevel(MulexP80AQRCodeECCLevel errorCorrectionLevel)
        {
            var pL = (byte) 3;
            var pH = (byte) 0;
            var cn = (byte) 49;
            var fn = (byte) 69;
            var n = (byte) errorCorrectionLevel;

            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x28, 0x6B, pL, pH, cn, fn, n });
        }

        private void StoreReceivedDataTo2DCodeDataStorageArea(byte [] data)
        {
            // The length counts the three bytes cn, fn and m plus the data. For example, 10 data
            // bytes give 13, so pL = 13 and pH = 0. Data of 65533 bytes or more makes the length
            // overflow two bytes.
            var pl = data.Length + 3;
            var pL = ((byte)(pl % 256));
            var pH = ((byte)(pl / 256));
            var cn = (byte)49;
            var fn = (byte)80;
            var m = (byte)48;
            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x28, 0x6B, pL, pH, cn, fn, m }.Concat(data).ToArray());
        }

        private void Print2DCodeDataIn2DCodeDataStorageArea()
        {
            // The parameter length of 3 covers cn, fn and m.
            var pL = (byte) 3;
            var pH = (byte) 0;
            var cn = (byte) 49;
            var fn = (byte) 81;
            var m = (byte)48;

            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x28, 0x6B, pL, pH, cn, fn, m });
        }

        /// <summary>
        /// Выбирает шрифт печатаемых симолов штрихкода
        /// </summary>
        public void SelectFontForHRICharacters(MulexP80AFont font = MulexP80AFont.A)
        {
            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x66, (byte)font });
        }

        /// <summary>
        /// Устанавливает положение печатаемых символов штрихкода
        /// </summary>
        public void SetPrintingPositionForHRICharacters(MulexP80ABarcodeHRIPrintingPosition position = MulexP80ABarcodeHRIPrintingPosition.None)
        {
            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x48, (byte)position });
        }

        /// <summary>
        /// Устанавливает левую границу для печати штрихкода
        /// </summary>
        public void SetBarcodePrintingLeftSpace(byte value)
        {
            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x78, value });
        }

        /// <summary>
        /// Устанавливает ширину печатаемого штрихкода
        /// </summary>
        public void SetBarcodeWidth(MulexP80ABarcodeHorizontalSize size = MulexP80ABarcodeHorizontalSize.Size3)
        {
            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x77, (byte)size });
        }

        /// <summary>
        /// Устанавливает высоту печатаемого штрихкода
        /// </summary>
        public void SetBarcodeHeight(byte value = 162)
        {
            ProtocolImplementation.SendCommand(new byte[] { 0x1D, 0x68, value});
        }

        public void PrintBarcodeV1(string barcode, MulexP80ABarcodeV1Type type)
        {
            // The barcode text is written in DefaultEncoding and ended with a 0x00 byte. Text that
            // itself contains a zero byte would end the command early.
            ProtocolImplementation.SendCommand(new ByteArrayWriter(DefaultEncoding)
                .WriteByte(0x1D)
                .WriteByte(0x6B)
                .WriteByte((byte)type)
                .WriteText(barcode)
                .WriteByte(0x00)
                .ToArray());
        }


        public void PrintBarcodeV2(string barcode, MulexP80ABarcodeV2Type type)
        {
            // The length goes out as a single byte before the text. It counts characters, so a
            // string longer than 255 characters wraps around. The count also differs from the byte
            // count if the encoding writes more than one byte per character.
            ProtocolImplementation.SendCommand(new ByteArrayWriter(DefaultEncoding)
                .WriteByte(0x1D)
                .WriteByte(0x6B)
                .WriteByte((byte)type)
                .WriteByte((byte)barcode.Length)
                .WriteText(barcode)
                .ToArray());
        }

        /// <summary>
        /// Запрашивает все статусы устройства (DLE EOT 1..4)
        /// Полный статус передачи в реальном времени
        /// </summary>
        public MulexP80ARealTimeFullStatus RealTimeFullStatusTransmission()
        {
            //проверяем ответ статуса
            var printerStatus = RealTimePrinterStatusTransmission();
            // Each query returns null when no reply arrives, and any null is reported here as lost
            // connection. The queries run in order and stop at the first null, so later ones are
            // not sent once the device is silent.
            if (printerStatus == null)
            {
                throw new MulexP80ADriverException("Нет связи с устройством");
            }
            
            var offlineStatus = RealTimeOfflineStatusTransmission();
            if (offlineStatus == null)
            {
                throw new MulexP80ADriverException("Нет связи с устройством");
            }
            
            var errorStatus = RealTimeErrorStatusTransmission();
            if (errorStatus == null)
            {
                throw new MulexP80ADriverException("Нет связи с устройством");
            }
            
            var paperStatus = RealTimePaperStatusTransmission();
            if (paperStatus == null)
            {
                throw new MulexP80ADriverException("Нет связи с устройством");
            }

            return new MulexP80ARealTimeFullStatus(printerStatus, offlineStatus, errorStatus,paperStatus);
        }

        /// <summary>
        /// Отсылает команду DLE EOT 1
        /// передача состояния устройства в реальном времени
        /// </summary>
        public MulexP80ARealTimePrinterStatus RealTimePrinterStatusTransmission()
        {
            var bitArray = ProtocolImplementation.ExecuteCommand(new byte[] { 0x10, 0x04, 0x01 });
            if (bitArray == null) return null;

            // Bits are checked from least significant (index 0) up. Bits 0 and 7 must read 0 and
            // bits 1 and 4 must read 1, so a byte such as 0x12 passes the check; null entries are
            // left unchecked. A byte that breaks this pattern throws an AssertionException instead
            // of returning null, so a reply that is not a status byte is not mistaken for one.
            AssertBitMask(bitArray,
                          false, // зафиксирован ON
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          false); // зафиксирован ON

            // Only bit 2 is read from this reply.
            return new MulexP80ARealTimePrinterStatus()
            {
                DrawerSignalHigh = bitArray[2]
            };
        }

        /// <summary>
        /// Отсылает команду DLE EOT 2
        /// передача в реальном времени внешних состояний (подключении по питанию с нажатой кнопкой полана и тд)
        /// </summary>
        public MulexP80ARealTimeOfflineStatus RealTimeOfflineStatusTransmission()
        {
            var bitArray = ProtocolImplementation.ExecuteCommand(new byte[] { 0x10, 0x04, 0x02 });
            if (bitArray == null) return null;
            
            AssertBitMask(bitArray,
                          false, // зафиксирован ON
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          false); // зафиксирован ON

            // Bits 2, 3, 5 and 6 are reported; the rest are either the fixed pattern or ignored.
            return new MulexP80ARealTimeOfflineStatus()
                       {
                           PlatenOpen = bitArray[2],
                           FeedButtonPressed = bitArray[3],
                           PrintingStopped = bitArray[5],
                           ErrorOccured = bitArray[6]
                       };
        }

        /// <summary>
        /// Отсылает команду DLE EOT 3, возвращающую информацию об ошибке
        /// </summary>
        public MulexP80ARealTimeErrorStatus RealTimeErrorStatusTransmission()
        {
            var bitArray = ProtocolImplementation.ExecuteCommand(new byte[] { 0x10, 0x04, 0x03 });
            if (bitArray == null) return null;
            
            AssertBitMask(bitArray,
                          false, // зафиксирован ON
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          false); // зафиксирован ON

            // Bits 3, 5 and 6 carry the error states.
            return new MulexP80ARealTimeErrorStatus()
                       {
                           AutoCutterError = bitArray[3],
                           UnrecoverableError = bitArray[5],
                           AutoRecoverableError = bitArray[6]
                       };
        }

        /// <summary>
        /// Отсылает команду DLE EOT 4
        /// Возвращает информацию об окончании бумаги в реальном времени
        /// </summary>
        public MulexP80ARealTimePaperStatus RealTimePaperStatusTransmission()
        {
            var bitArray = ProtocolImplementation.ExecuteCommand(new byte[] { 0x10, 0x04, 0x04 });
            if (bitArray == null) return null;
           
            AssertBitMask(bitArray,
                          false, // зафиксирован ON
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          true, // зафиксирован OFF
                          null, // не проверяется
                          null, // не проверяется
                          false); // зафиксирован ON

            // Either bit 5 or bit 6 set counts as paper out, and either bit 2 or bit 3 as paper near
            // its end.
            return new MulexP80ARealTimePaperStatus()
                       {
                           PaperOut = bitArray[5] || bitArray[6],
                           PaperNearEnd = bitArray[2] || bitArray[3]
                       };
        }

        /// <summary>
        /// Addes data to driver internal buffer
        /// </summary>
        /// <param name="source">source data</param>
        public void Buffer(String source)
        {
            Buffer(this.DefaultEncoding, source);
        }

        /// <summary>
        /// Addes data to driver internal buffer with specific encoding
        /// </summary>
        /// <param name="codePage">source data code page</param>
        /// <param name="source">source data</param>
        public void Buffer(int codePage, String source)
        {
            // Encoding.GetEncoding throws for a code page that the platform does not know.
            Buffer(Encoding.GetEncoding(codePage), source);
        }

        /// <summary>
        /// Addes data to driver internal buffer with specific encoding
        /// </summary>
        /// <param name="encoding">source data encoding</param>
        /// <param name="source">source data</param>
        public void Buffer(Encoding encoding, String source)
        {
            // Bytes go straight to the device as a command. A null source fails here before
            // anything is sent.
            Buffer(source.GetBytes(encoding));
        }

        /// <summary>
        /// Addes data to driver internal buffer
        /// </summary>
        /// <param name="source">source data</param>
        protected void Buffer(params byte[] source)
        {
            ProtocolImplementation.SendCommand(source);
        }

        protected static void AssertBitMask(BitArray source, params bool?[] responseMask)
        {
            // The mask index is used as the bit index, so a mask longer than the BitArray makes
            // the indexer throw.
            for (var i = 0; i < responseMask.Length; i++)
            {
                var bitMask = responseMask[i];
                if (bitMask != null)
                {
                    AssertBitMask(source, i, bitMask.Value);
                }
            }
        }

        protected static void AssertBitMask(BitArray source, int bitIndex, bool bitMask)
        {
            // The message formats the expected value as ON or OFF, matching the labels on the
            // masks above.
            AssertionHelper
                .AssertThat(source[bitIndex])
                .IsEqualTo(bitMask)
                .Return<AssertionException>("MulexP80ADeviceDriver: Device response assertion failed - bit {0} should be fixed to {1}".FillWith(bitIndex, bitMask ? "ON" : "OFF"), null);
        }
        #endregion
    }
}
