using NLog;
using System;
using System.Windows.Forms;

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Writes every entry to NLog and, when a RichTextBox was given, also appends it there with a
    /// level colour.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Static and reassigned by every constructor, so all instances share one logger.
        /// </summary>
        private static Logger Logger { get; set; }
        private RichTextBox _textBox;

        public Log(RichTextBox textBox = null)
        {
            Logger = LogManager.GetCurrentClassLogger();
            if (textBox != null)
                _textBox = textBox;
        }

        public void Write(LogLevel level, Exception exc, string message, params object[] args)
        {
            try
            {
                // Levels other than these five cases write nothing at all.
                switch (level)
                {
                    case LogLevel.Debug:
                        Logger.Debug(exc, message, args);
                        if (_textBox != null)
                        {
                            // The colour is set at the end of the text, so only the appended
                            // line takes it.
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Gray;
                            // The message is formatted with string.Format, so braces in it must
                            // match args.
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Info:
                        Logger.Info(exc, message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Black;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Warning:
                        Logger.Warn(exc, message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Blue;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Error:
                        Logger.Error(exc, message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Red;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Fatal:
                        Logger.Fatal(exc, message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.DarkRed;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                }
            }
            catch
            {


            }
        }

        /// <summary>
        /// Same as the overload above, without an exception object.
        /// </summary>
        public void Write(LogLevel level, string message, params object[] args)
        {
            try
            {
                switch (level)
                {
                    case LogLevel.Debug:
                        Logger.Debug(message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Gray;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Info:
                        Logger.Info(message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Black;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Warning:
                        Logger.Warn(message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Blue;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Error:
                        Logger.Error(message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.Red;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                    case LogLevel.Fatal:
                        Logger.Fatal(message, args);
                        if (_textBox != null)
                        {
                            _textBox.Select(_textBox.TextLength, 0);
                            _textBox.SelectionColor = System.Drawing.Color.DarkRed;
                            _textBox.AppendText(DateTime.Now.ToString() + "\t" + string.Format(message, args) + "\r\n");
                            _textBox.ScrollToCaret();
                        }
                        break;
                }
            }
            catch
            {


            }
        }
    }
}
