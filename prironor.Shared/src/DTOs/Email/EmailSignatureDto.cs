/*
 * Holds the signature of one e-mail profile, read as a single record by profile id and saved
 * through its own modify procedure. The profile id is also the key, so a signature is looked up by
 * the profile it belongs to. The text form is a string, while the formatted form is kept as raw
 * bytes.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// The signature of an e-mail profile, as plain text and as formatted (HTML) document data.
    /// </summary>
    [StoredProcedureGetSingle("sp_LST_GetEmailSignature", "pvProfile_Id")]
    [StoredProcedureUpdate("sp_LST_ModifyEmailSignature")]
    public class EmailSignatureDto : DtoBase
    {
        private int _emailProfileId;
        [DbColumn("profile_id", IsKey = true)]
        public int EmailProfileId
        {
            get => _emailProfileId;
            set => SetValue(ref _emailProfileId, value, nameof(EmailProfileId));
        }

        private string _textSignature;
        [DbColumn("text_signature")]
        public string TextSignature
        {
            get => _textSignature;
            set => SetValue(ref _textSignature, value, nameof(TextSignature));
        }

        private byte[] _htmlSignature;
        [DbColumn("html_signature")]
        public byte[] HtmlSignature
        {
            get => _htmlSignature;
            set => SetValue(ref _htmlSignature, value, nameof(HtmlSignature));
        }
    }
}
