// Stand-in for the Measurement Computing Universal Library (MccDaq), which no registry serves.
// Boards are the names listed in the environment variable MCCDAQ_BOARDS (separated by ';', board
// number = position; none by default). Each board keeps the port and bit states written to it.
// Ports of a board whose name contains "DIO" start as inputs and must be configured with
// DConfigPort before output; other boards (relay boards) have fixed output ports.
using System;

namespace MccDaq
{
    /// <summary>
    /// Simulates digital writes: each MccBoard reads its name from GlobalConfig.Boards, checks that
    /// the board exists and that the targeted bits are set in its output mask, then records the
    /// port value or bit in its state and returns an ErrorInfo with NoErrors or a failure code.
    /// </summary>
    public enum ErrorReporting { DontPrint }
    public enum ErrorHandling { DontStop }
    public enum DigitalPortType { AuxPort, FirstPortA, FirstPortCL, FirstPortCH }
    public enum DigitalPortDirection { DigitalOut }
    public enum DigitalLogicState { Low, High }

    public class ErrorInfo
    {
        public enum ErrorCode { NoErrors = 0, BadBoard, BadBitNumber, BadPortVal, WrongDigConfig }

        public ErrorCode Value { get; }
        public string Message { get; }

        internal ErrorInfo(ErrorCode code, string message = null)
        {
            Value = code;
            Message = message ?? (code == ErrorCode.NoErrors ? "No error has occurred." : code.ToString());
        }
    }

    public static class GlobalConfig
    {
        internal static string[] Boards =>
            (Environment.GetEnvironmentVariable("MCCDAQ_BOARDS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        public static int NumBoards => Boards.Length;
    }

    public static class MccService
    {
        /// <summary>
        /// This stub ignores both arguments and always returns NoErrors, whereas the library's
        /// ErrHandling sets how later errors are reported and whether the program stops on them.
        /// </summary>
        public static ErrorInfo ErrHandling(ErrorReporting reporting, ErrorHandling handling) => new ErrorInfo(ErrorInfo.ErrorCode.NoErrors);
    }

    public class MccBoard
    {
        // Aux port: 8 bits. First port group: A = bits 0-7, B = 8-15, CL = 16-19, CH = 20-23.
        private uint auxOut, auxState, firstOut, firstState;
        private readonly bool present;
        private readonly int boardNum;

        public string BoardName { get; }

        public MccBoard(int boardNum)
        {
            string[] boards = GlobalConfig.Boards;
            this.boardNum = boardNum;
            present = boardNum >= 0 && boardNum < boards.Length;
            BoardName = present ? boards[boardNum].Trim() : "";
            if (present && BoardName.IndexOf("DIO", StringComparison.OrdinalIgnoreCase) < 0) { auxOut = 0xFF; firstOut = 0xFFFFFF; }
        }

        private static uint Mask(DigitalPortType port, out int shift)
        {
            switch (port)
            {
                case DigitalPortType.FirstPortA: shift = 0; return 0xFF;
                case DigitalPortType.FirstPortCL: shift = 16; return 0xF;
                case DigitalPortType.FirstPortCH: shift = 20; return 0xF;
                default: shift = 0; return 0xFF;
            }
        }

        private ErrorInfo Check(uint outMask, uint bits, string what)
        {
            if (!present) return new ErrorInfo(ErrorInfo.ErrorCode.BadBoard, "Board " + this.boardNum + " is not installed.");
            if ((outMask & bits) != bits) return new ErrorInfo(ErrorInfo.ErrorCode.WrongDigConfig, what + " is not configured for output.");
            return null;
        }

        public ErrorInfo DConfigPort(DigitalPortType portType, DigitalPortDirection direction)
        {
            if (!present) return new ErrorInfo(ErrorInfo.ErrorCode.BadBoard, "Board " + this.boardNum + " is not installed.");
            uint m = Mask(portType, out int s) << s;
            if (portType == DigitalPortType.AuxPort) auxOut = 0xFFu;
            else firstOut |= m;
            return new ErrorInfo(ErrorInfo.ErrorCode.NoErrors);
        }

        public ErrorInfo DOut(DigitalPortType portType, ushort dataValue)
        {
            uint m = Mask(portType, out int s);
            if (dataValue > m) return new ErrorInfo(ErrorInfo.ErrorCode.BadPortVal, "Value " + dataValue + " does not fit " + portType + ".");
            bool aux = portType == DigitalPortType.AuxPort;
            ErrorInfo err = Check(aux ? auxOut : firstOut, m << s, portType.ToString());
            if (err != null) return err;
            if (aux) auxState = dataValue;
            else firstState = (firstState & ~(m << s)) | ((uint)dataValue << s);
            return new ErrorInfo(ErrorInfo.ErrorCode.NoErrors);
        }

        public ErrorInfo DBitOut(DigitalPortType portType, int bitNum, DigitalLogicState bitValue)
        {
            bool aux = portType == DigitalPortType.AuxPort;
            if (bitNum < 0 || bitNum >= (aux ? 8 : 24)) return new ErrorInfo(ErrorInfo.ErrorCode.BadBitNumber, "Bit " + bitNum + " is not on " + portType + ".");
            uint b = 1u << bitNum;
            ErrorInfo err = Check(aux ? auxOut : firstOut, b, portType + " bit " + bitNum);
            if (err != null) return err;
            if (aux) auxState = bitValue == DigitalLogicState.High ? auxState | b : auxState & ~b;
            else firstState = bitValue == DigitalLogicState.High ? firstState | b : firstState & ~b;
            return new ErrorInfo(ErrorInfo.ErrorCode.NoErrors);
        }
    }
}
