/*
 * Sits between callers of IPrinterAdapter and MulexP80ADeviceDriver, turning printing, paper-feed,
 * cutting, graphics and barcode requests into driver commands and deriving readiness flags from a
 * polled real-time status. Construction first checks the link and then puts the printer into a
 * fixed baseline state: left aligned, no line wrap and a font chosen by paper width. The
 * paper-width fields set then are later read by the font and graphics methods. Every status flag
 * reads through one cached full status. That status is null when the last poll failed, so each
 * flag falls back to false and IsOnline to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.aldalin.neofiscal.Commons.DataCache;
using com.aldalin.neofiscal.Commons.Helpers;
using com.aldalin.neofiscal.Commons.Logging;
using com.aldalin.neofiscaldriver.ApplicationCommons.Helpers;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Enums;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Responses.Statuses;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Storage;
using com.aldalin.neofiscaldriver.DeviceDrivers.Exceptions;
using com.aldalin.neofiscaldriver.DeviceDrivers.Enums;
using com.aldalin.neofiscaldriver.DeviceDrivers.Helpers;
using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A.Exceptions;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers.MULEX.P80A
{
    public class MulexP80APrinterAdapter : IPrinterAdapter, IDisposable
    {
        #region Поля и свойства

        /// <summary>
        /// Built over the protocol implementation passed to the constructor; every printer command
        /// in this class goes through it.
        /// </summary>
        protected MulexP80ADeviceDriver DeviceDriver
        {
            get;
            set;
        }

        /// <summary>
        /// Its factory is InitializePrinterFullStatusCache, passed with a 500 value in the
        /// constructor. The status properties below all read through it, so none of them sends its
        /// own poll.
        /// </summary>
        protected DataCache<MulexP80ARealTimeFullStatus> CurrentPrinterFullStatusCache
        {
            get;
            set;
        }

        /// <summary>
        /// Null when the factory swallowed a polling failure; the four sub-status getters below
        /// check for that before dereferencing.
        /// </summary>
        protected MulexP80ARealTimeFullStatus CurrentPrinterFullStatus
        {
            get
            {
                return this.CurrentPrinterFullStatusCache.Value;
            }
        }

        protected MulexP80ARealTimePrinterStatus CurrentPrinterStatus
        {
            get
            {
                return (this.CurrentPrinterFullStatus != null) ? this.CurrentPrinterFullStatus.PrinterStatus : null;
            }
        }

        protected MulexP80ARealTimeOfflineStatus CurrentOfflineStatus
        {
            get
            {
                return (this.CurrentPrinterFullStatus != null) ? this.CurrentPrinterFullStatus.OfflineStatus : null;
            }
        }

        protected MulexP80ARealTimeErrorStatus CurrentErrorStatus
        {
            get
            {
                return (this.CurrentPrinterFullStatus != null) ? this.CurrentPrinterFullStatus.ErrorStatus : null;
            }
        }

        protected MulexP80ARealTimePaperStatus CurrentPaperStatus
        {
            get
            {
                return (this.CurrentPrinterFullStatus != null) ? this.CurrentPrinterFullStatus.PaperStatus : null;
            }
        }

        /// <summary>
        /// Set only by InitializeState_Internal from the paper-width option and used by
        /// ReadFontSettings, PrintFontString and GetGraphicLineWidth.
        /// </summary>
        private ushort printableAreaWidth;
        private byte characterNormalHeight;
        private byte characterNormalWidth;
        private MulexP80AFont actualFont;
        #endregion

        #region Вычисляемые поля
        public Boolean IsReady
        {
            get
            {
                // Because IsPrinting returns false, this reduces to !ErrorCondition.
                return !ErrorCondition && !IsPrinting;
            }
        }

        public Boolean ErrorCondition
        {
            get
            {
                // True if any required condition fails (offline, cover open, cutter error, paper
                // out, unrecoverable error) or if an auto-recoverable error is flagged. For
                // example, a null full status gives IsOnline false and therefore an error
                // condition.
                return !(IsOnline && PaperFixated && !KnifeError && !Jammed && !PaperOut && !UnrecoverableError) || AutoRecoverableError;
            }
        }

        public Boolean IsPrinting
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// В сети
        /// </summary>
        public Boolean IsOnline
        {
            get
            {
                // All four parts must be present, so a failed poll, which yields a null full
                // status, reads as offline rather than throwing.
                return CurrentPrinterStatus != null && CurrentOfflineStatus != null
                    && CurrentErrorStatus != null && CurrentPaperStatus != null;
            }
        }

        public Boolean PaperFixated
        {
            get
            {
                return !CoverOpen;
            }
        }

        public Boolean KnifeError
        {
            get
            {
                return CurrentErrorStatus != null && CurrentErrorStatus.AutoCutterError;
            }
        }

        public Boolean Jammed
        {
            get
            {
                return CurrentErrorStatus != null && CurrentErrorStatus.AutoCutterError;
            }
        }

        public Boolean PaperOut
        {
            get
            {
                return CurrentPaperStatus != null && CurrentPaperStatus.PaperOut;
            }
        }

        public Boolean UnrecoverableError
        {
            get
            {
                return CurrentErrorStatus != null && CurrentErrorStatus.UnrecoverableError;
            }
        }

        public Boolean AutoRecoverableError
        {
            get
            {
                return CurrentErrorStatus != null && CurrentErrorStatus.AutoRecoverableError;
            }
        }

        public Boolean CoverOpen
        {
            get
            {
                return CurrentOfflineStatus != null && CurrentOfflineStatus.PlatenOpen;
            }
        }

        public Boolean CashDrawerOpen
        {
            get
            {
                // The drawer counts as open when its signal is low; with no printer status it
                // reads as closed.
                return CurrentPrinterStatus != null && !CurrentPrinterStatus.DrawerSignalHigh;
            }
        }

        /// <summary>
        /// На грани заканчивания бумаги
        /// </summary>
        public Boolean PaperNearEnd
        {
            get
            {
                return CurrentPaperStatus != null && CurrentPaperStatus.PaperNearEnd;
            }
        }

        #endregion

        #region Конструкторы

        public MulexP80APrinterAdapter(MulexP80AProtocolImplementation protocolImplementation, MulexP80APrinterAdapterConfiguration configuration)
        {
            DeviceDriver = new MulexP80ADeviceDriver(protocolImplementation);
            // The factory is passed as a delegate, so the status is fetched through the cache on
            // read and not here.
            CurrentPrinterFullStatusCache = new DataCache<MulexP80ARealTimeFullStatus>(500d, InitializePrinterFullStatusCache);
            // Runs during construction, so a printer that does not answer makes the constructor
            // throw MulexP80ADriverException.
            InitializeState_Internal(configuration);
        }

        #endregion

        #region Методы
        #region Инициализация
        /// <summary>
        /// Catches every exception and returns null, so a failed poll is logged but never reaches
        /// callers of the status properties.
        /// </summary>
        protected MulexP80ARealTimeFullStatus InitializePrinterFullStatusCache()
        {
            try
            {
                return DeviceDriver.RealTimeFullStatusTransmission();
            }
            catch (Exception ex)
            {
                Log.Trace("При попытке обновления статусов устройства произошла ошибка. Подробности см. в error логе.");
                Log.Error(ex);
            }
            return null;
        }
        protected void InitializeState_Internal(MulexP80APrinterAdapterConfiguration configuration)
        {
            // A null reply stops setup here, before any field is assigned or any configuration
            // command is sent.
            MulexP80ARealTimePrinterStatus printerStatus = DeviceDriver.RealTimePrinterStatusTransmission();
            if (printerStatus == null)
            {
                throw new MulexP80ADriverException("Нет связи с устройством");
            }
            // For 80 mm paper the values are width 576, glyph 12x24 and font A; otherwise they are
            // 378, 9x17 and font B.
            printableAreaWidth = (ushort)(configuration.Use80mmPaper ? 576 : 378);
            characterNormalWidth = (byte)(configuration.Use80mmPaper ? 12 : 9);   //Normal width + inter-character spacing
            characterNormalHeight = (byte)(configuration.Use80mmPaper ? 24 : 17); //Normal height + line spacing
            actualFont = configuration.Use80mmPaper ? MulexP80AFont.A : MulexP80AFont.B;
            // InitializePrinter comes first and the settings follow it; the left justification set
            // here is the baseline that PrintGraphic and PrintBarcode restore after they center.
            DeviceDriver.InitializePrinter();
            DeviceDriver.CancelKanjiCharacterMode();
            DeviceDriver.SetPrintingAreaWidth(ushort.MaxValue);//Отключить перенос строки
            DeviceDriver.SetHorizontalAndVerticalMinimumMotionUnits(0, 0);
            DeviceDriver.SetCharacterRightSideSpacing(0); //Межсимвольное расстояние
            DeviceDriver.SetLeftMargin(0);
            DeviceDriver.SetLineSpacing(30); //Межстрочное расстояние
            DeviceDriver.SelectJustification(MulexP80AJustification.LeftAligned);
            DeviceDriver.SelectCharacterCodeTable(MulexP80ACharacterCodeTable.RK1048);
            DeviceDriver.SelectInternationalCharacterSet(MulexP80ACharacterSet.USA);
            DeviceDriver.SelectCharacterFont(actualFont);
            DeviceDriver.SetBarcodeHeight(76);
            DeviceDriver.SetBarcodeWidth(MulexP80ABarcodeHorizontalSize.Size2);
            DeviceDriver.SelectFontForHRICharacters(MulexP80AFont.A);
            DeviceDriver.SetPrintingPositionForHRICharacters(MulexP80ABarcodeHRIPrintingPosition.None);
            DeviceDriver.MakeBeep(1, 1);
        }
        #endregion

        #region Реализация IPrinterAdapter
        #region Печать текста

        public IFontSettings ReadFontSettings(PrinterFont font)
        {
            // The byte casts cannot overflow for these sizes: 80 mm gives 24 by 48, 58 mm gives 18
            // by 34.
            byte width2x = (byte)(characterNormalWidth * 2);
            byte height2x = (byte)(characterNormalHeight * 2);
            switch (font)
            {
                // Every settings object carries the full printable width; only the glyph size
                // changes, so callers can work out characters per line (for example 576/12 = 48 at
                // normal size).
                case PrinterFont.NORMAL:
                case PrinterFont.SHTRIH_1:
                    // Normal size
                    return new FontSettings(printableAreaWidth, characterNormalWidth, characterNormalHeight);

                case PrinterFont.TOTAL:
                case PrinterFont.SHTRIH_2:
                    // Double width and height
                    return new FontSettings(printableAreaWidth, width2x, height2x);

                case PrinterFont.BOLD:
                case PrinterFont.SHTRIH_4:
                    // Double width
                    return new FontSettings(printableAreaWidth, width2x, characterNormalHeight);

                default:
                    // Normal size
                    return new FontSettings(printableAreaWidth, characterNormalWidth, characterNormalHeight);
            }
        }

        public void PrintFontString(PrinterFont font, string text)
        {
            switch (font)
            {
                case PrinterFont.NORMAL:
                case PrinterFont.SHTRIH_1:
                    DeviceDriver.SelectPrintModes(actualFont, false, false, false, false);
                    DeviceDriver.Buffer(text);
                    DeviceDriver.PrintAndLineFeed();
                    break;

                case PrinterFont.TOTAL:
                case PrinterFont.BOLD:
                case PrinterFont.SHTRIH_2:
                case PrinterFont.SHTRIH_4:
                    // TOTAL, BOLD and both SHTRIH variants all set the same single mode flag,
                    // whatever metrics ReadFontSettings gives for them.
                    DeviceDriver.SelectPrintModes(actualFont, false, false, true, false);
                    DeviceDriver.Buffer(text);
                    DeviceDriver.PrintAndLineFeed();
                    // Resets the modes right after the line so that later text, which may not pass
                    // through this method, prints in the plain mode.
                    DeviceDriver.SelectPrintModes(actualFont, false, false, false, false);
                    break;

                default:
                    DeviceDriver.SelectPrintModes(actualFont, false, false, false, false);
                    DeviceDriver.Buffer(text);
                    DeviceDriver.PrintAndLineFeed();
                    break;
            }
        }
        #endregion

        #region Промотка бумаги
        public void FeedNPrintLines(byte linesCount)
        {
            DeviceDriver.PrintAndFeedNLines(linesCount);
        }

        public void FeedNDotRows(byte rowsCount)
        {
            DeviceDriver.PrintAndFeedNDotRows(rowsCount);
        }

        #endregion

        #region Обрезка ленты
        public virtual void PerformKnifeCut(PrinterCutMode cutMode)
        {
            // Feeds 60 dot rows before cutting. Only the partial cut is supported; any other mode
            // throws NotSupportedException after that feed has already been sent.
            DeviceDriver.PrintAndFeedNDotRows(60);
            switch (cutMode)
            {
                case PrinterCutMode.PART:
                case PrinterCutMode.FULL_OR_PART:
                    DeviceDriver.PerformPartialKnifeCut();
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        public virtual void PerformSafeKnifeCut(PrinterCutMode cutMode)
        {
            // Together with the 60 rows fed inside PerformKnifeCut, this feeds 170 dot rows before
            // the cut.
            DeviceDriver.PrintAndFeedNDotRows(110);
            PerformKnifeCut(cutMode);
        }
        #endregion

        #region Печать графики
        public virtual int GetGraphicLineWidth()
        {
            // Integer division, one bit per column: 576 gives 72 bytes per line and 378 gives 47.
            return this.printableAreaWidth / 8;
        }

        public virtual void PrintGraphic(IGraphic graphic)
        {
            // The normalized graphic needs at least one line, because Max on an empty sequence
            // throws.
            IGraphic normalizedGraphic = graphic.Normalize(GetGraphicLineWidth());
            byte[][] graphicLines = normalizedGraphic.ToArray();
            int imageWidth = graphicLines.Max(x => x.Length);
            int imageHeight = graphicLines.Length;
            // Each row is copied into a zero-filled array as wide as the widest row, so shorter
            // rows are padded on the right. Each byte then passes through ByteHelper.Reverse
            // before the row is appended. A 2-byte row in a 4-byte-wide image gets two zero bytes.
            byte[] imageData = graphicLines.Aggregate(new List<byte>(), (current, x) =>
            {
                var data = new byte[imageWidth];
                x.CopyTo(data, 0);
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = ByteHelper.Reverse(data[i]);
                }
                current.AddRange(data);
                return current;
            }).ToArray();
            // The image is printed centered, and justification goes back to left afterward to keep
            // the state set during initialization.
            DeviceDriver.SelectJustification(MulexP80AJustification.CenterAligned);
            DeviceDriver.PrintRasterBitImage(MulexP80ARasterBitImageMode.Normal, imageWidth, imageHeight, imageData);
            DeviceDriver.SelectJustification(MulexP80AJustification.LeftAligned);
        }
        #endregion

        #region Возможности для ИТТ
        public Compabilities GetCompabilities()
        {
            // Offers the QR scales whose value is 8 or less and every ECC level.
            return new Compabilities()
            {
                QRCodeScales = new HashSet<QRCodeScale>(QRCodeScale.Values.Where(x => x.Value <= 8)),
                QRCodeECCLevels = new HashSet<QRCodeECCLevel>(QRCodeECCLevel.Values),
            };
        }
        #endregion

        #region Печать 1D штрих-кодов
        public void PrintBarcode(byte[] barcode)
        {
            DeviceDriver.SelectJustification(MulexP80AJustification.CenterAligned);
            // The number is padded with leading zeros to at least 12 digits, e.g. 4600000000
            // becomes "004600000000". It is sent as EAN-13 and printed centered, then alignment
            // returns to left.
            DeviceDriver.PrintBarcodeV2(barcode.ToUInt64().ToString("000000000000"), MulexP80ABarcodeV2Type.JAN13_EAN13);
            DeviceDriver.SelectJustification(MulexP80AJustification.LeftAligned);
        }
        #endregion
        #endregion
        public void Dispose()
        {
            // В текущей реализации мы не хотим закрывать порт
        }
        #endregion
    }
}
