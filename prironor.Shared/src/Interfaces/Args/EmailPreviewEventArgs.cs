/*
 * Hands a document as a byte array to a handler, with a callback that receives a
 * TextControlOutputAction.
 */
using System;
using prironor.Enum;

namespace prironor.Shared.Interfaces.Args;

public class EmailPreviewEventArgs : EventArgs
{
    public EmailPreviewEventArgs(byte[] document, Action<TextControlOutputAction> resultCallback)
    {
        Document = document;
        ResultCallback = resultCallback;
    }

    public byte[] Document { get; }

    public Action<TextControlOutputAction> ResultCallback { get; }
}
