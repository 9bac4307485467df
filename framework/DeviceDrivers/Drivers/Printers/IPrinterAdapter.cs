/*
 * Declares a receipt printer adapter: status flags read as properties, and commands for text,
 * paper feed, cuts, graphics and barcodes. Fonts are named by PrinterFont and cuts by
 * PrinterCutMode, and ReadFontSettings gives a font's sizes in dots. GetCompabilities tells which
 * QR code scales and error correction levels the printer takes.
 */
using System;

using com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Storage;
using com.aldalin.neofiscaldriver.DeviceDrivers.Enums;
using com.aldalin.neofiscaldriver.DeviceDrivers.Helpers;

namespace com.aldalin.neofiscaldriver.DeviceDrivers.Drivers.Printers
{
    /// <summary>
    /// A receipt printer as the program sees it: its state, text, paper feed, cuts, graphics and
    /// barcodes.
    /// </summary>
    public interface IPrinterAdapter
    {
        #region Состояние
        Boolean IsReady { get; }

        Boolean ErrorCondition { get; }

        Boolean IsPrinting { get; }

        Boolean IsOnline { get; }

        Boolean PaperFixated { get; }

        Boolean KnifeError { get; }

        Boolean Jammed { get; }

        Boolean PaperOut { get; }

        Boolean UnrecoverableError { get; }

        Boolean AutoRecoverableError { get; }

        Boolean CoverOpen { get; }

        Boolean CashDrawerOpen { get; }

        Boolean PaperNearEnd { get; }
        #endregion

        #region Методы
        IFontSettings ReadFontSettings(PrinterFont font);

        void PrintFontString(PrinterFont font, String text);

        /// <summary>
        /// A Byte count caps one call at 255 lines, and FeedNDotRows likewise at 255 dot rows; more
        /// needs several calls.
        /// </summary>
        void FeedNPrintLines(Byte linesCount);

        void FeedNDotRows(Byte rowsCount);

        void PerformKnifeCut(PrinterCutMode cutMode);

        void PerformSafeKnifeCut(PrinterCutMode cutMode);

        Int32 GetGraphicLineWidth();

        void PrintGraphic(IGraphic graphic);

        Compabilities GetCompabilities();

        void PrintBarcode(Byte[] barcode);
        #endregion
    }
}
