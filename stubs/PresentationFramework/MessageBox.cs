// Stand-in for WPF's System.Windows.MessageBox (PresentationFramework), which Mono does not have.
// It holds only what the library calls: the message goes to standard error and the answer is OK.
using System;

namespace System.Windows
{
    public enum MessageBoxButton
    {
        OK
    }

    public enum MessageBoxImage
    {
        Error
    }

    public enum MessageBoxResult
    {
        OK
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            Console.Error.WriteLine("{0}: {1}", caption, messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
