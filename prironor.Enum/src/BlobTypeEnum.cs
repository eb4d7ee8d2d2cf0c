namespace prironor.Enum
{
    /// <summary>
    /// Stored file kinds that are size-checked or written by the blob service; the values are
    /// the BlobDataType ids.
    /// </summary>
    public enum BlobTypeEnum
    {
        Photo = BlobDataType.MemberPhoto,
        Logo = BlobDataType.ReportLogo,
        SignatureImage = BlobDataType.EmailHtmlSignature
    }
}
