/*
 * Carries an integer error code and a message for barcode failures, which callers read through
 * GetErrorCode and GetMessage.
 */
using System;

namespace Net.PelriNex.BarcodeFontsStandard2D
{
    public class BarcodeException : Exception
    {
        private int m_errorCode;
        private String m_message;

        public BarcodeException()
        {
            this.m_errorCode = 999;
        }

        public BarcodeException(int errorCode)
        {
            this.m_errorCode = errorCode;
        }

        public BarcodeException(String message)
        {
            // Only m_message is set, so m_errorCode keeps its default 0, and GetMessage, not the
            // inherited Message property, returns this text.
            this.m_message = message;
        }

        public BarcodeException(String message, int errorCode)
        {
            this.m_errorCode = errorCode;
            this.m_message = message;
        }

        public int GetErrorCode()
        {
            return this.m_errorCode;
        }

        public String GetMessage()
        {
            return this.m_message;
        }
    }
}
