/*
 * Contract for a rich-text editing control built on TXTextControl types, used to load, edit, merge
 * and output document or email content. Content can be loaded from bytes, strings or HTML files
 * and read back as bytes or text. Merge fields are listed and filled from a DataTable through
 * async calls, and the merged documents can then be previewed or printed. Two events report
 * changes to the embedded field count and to the text content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;
using TXTextControl;

namespace prironor.Shared.Interfaces.Controls
{
    public interface ITextControl
    {
        int MergeFieldCount { get; }
        void SetEmailFormat(bool isHtml);
        /// <summary>
        /// isAnsi is optional and defaults to false.
        /// </summary>
        bool LoadMessageByteArray(byte[] data, bool isAnsi = false);
        byte[] GetDocumentBytes();
        string GetDocumentText(bool isHtml);
        bool LoadMessageFromHtmlFile(string filePath);
        bool LoadMessageFromString(string messageText, bool isHtml);
        Task<List<MergeColumnDto>> GetEmbeddedFieldListAsync();
        void SetOutputFormat(DocumentFormat outputFormat);
        /// <summary>
        /// Takes merge data as a DataTable and returns an int from an async task.
        /// </summary>
        Task<int> MergeEmbeddedFieldDataAsync(DataTable dataTable);
        List<MergedTextControlDocumentDto> GetDocumentList();
        List<string> FileReferences { get; }
        string GetDocument();
        /// <summary>
        /// Returns an output action for the given merged document, shown in the given control mode.
        /// </summary>
        TextControlOutputAction ShowPreview(MergedTextControlDocumentDto document, TextControlMode controlMode);
        IResult PrintDocument(MergedTextControlDocumentDto docData, StreamType streamType);
        DialogResult PageSetup();
        /// <summary>
        /// The event payload is an int rather than event args.
        /// </summary>
        event EventHandler<int> OnEmbeddedFieldCountChanged;
        event EventHandler OnTextContentChanged;
        void AppendEmailSignature(EmailSignatureDto signatureDto);
        void ResetContents();
        void LoadExternalDocument();
        bool Enabled { get; set; }
        int FixLegacyPlaceholders(BindingList<DocumentFieldDto> fieldList);
        void InsertLink();
        void SetRemoveBlankLines(bool removeBlanks);
    }
}
