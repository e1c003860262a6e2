/*
 * Wraps the WPF MessageBox behind the program's own enums: MessageType, MessageButtonTypes and
 * MessageResultType are translated to WPF's MessageBoxImage, MessageBoxButton and MessageBoxResult
 * before the call, and the result is translated back afterwards. The one-argument Show runs on the
 * application's dispatcher with the main window as owner. The four-argument Show calls MessageBox
 * directly on the caller's thread and gives it no owner.
 */
using System.Windows;

namespace RalnoZa
{
    public class Message
    {
        /// <summary>
        /// Info and Modal both map to the Asterisk icon, and any value not listed also falls back
        /// to Asterisk.
        /// </summary>
        static MessageBoxImage GetMessageType(MessageType type)
        {
            MessageBoxImage msgType = MessageBoxImage.Asterisk;

            switch(type)
            {
                case MessageType.Info:
                    msgType = MessageBoxImage.Asterisk;
                    break;
                case MessageType.Warning:
                    msgType = MessageBoxImage.Exclamation;
                    break;
                case MessageType.Question:
                    msgType = MessageBoxImage.Question;
                    break;
                case MessageType.Error:
                    msgType = MessageBoxImage.Hand;
                    break;
                case MessageType.Modal:
                    msgType = MessageBoxImage.Asterisk;
                    break;
            }            

            return msgType;
        }
        /// <summary>
        /// Any result other than OK, Yes or No, such as None, is reported as Cancel.
        /// </summary>
        static MessageResultType GetResultType(MessageBoxResult type)
        {
            MessageResultType resultype = MessageResultType.Cancel;

            switch (type)
            {
                case MessageBoxResult.OK:
                    resultype = MessageResultType.OK;
                    break;
                case MessageBoxResult.Cancel:
                    resultype = MessageResultType.Cancel;
                    break;
                case MessageBoxResult.Yes:
                    resultype = MessageResultType.Yes;
                    break;
                case MessageBoxResult.No:
                    resultype = MessageResultType.No;
                    break;

            }

            return resultype;
        }
        /// <summary>
        /// A button type not listed falls back to a single OK button.
        /// </summary>
        static MessageBoxButton GetButtons(MessageButtonTypes type)
        {                        
            MessageBoxButton buttons = MessageBoxButton.OK;

            switch (type)
            {
                case MessageButtonTypes.OK:
                    buttons = MessageBoxButton.OK;
                    break;
                case MessageButtonTypes.OKCancel:
                    buttons = MessageBoxButton.OKCancel;
                    break;
                case MessageButtonTypes.YesNo:
                    buttons = MessageBoxButton.YesNo;
                    break;
                case MessageButtonTypes.YesNoCancel:
                    buttons = MessageBoxButton.YesNoCancel;
                    break;
            }

            return buttons;
        }
       
        public static void Show(string message)
        {
            // Dispatcher.Invoke is synchronous, so a caller on a worker thread blocks until the
            // user dismisses the box.
            Application.Current.Dispatcher.Invoke(() => {
                MessageBox.Show(Application.Current.MainWindow, message);                 
            });           
        }
        public static MessageResultType Show(string message, string title, MessageButtonTypes buttons, MessageType type)
        {            
            // The enum conversions run in argument order before the box is shown, and the WPF
            // result is mapped back through GetResultType.
            return GetResultType(MessageBox.Show(message, title, GetButtons(buttons), GetMessageType(type)));
        }                
    }
};
