namespace GARVAREN.VM.CommonEnums
{
	public enum XMLSignatureError
	{
		NoError = 0,
		XMLNoSignature,
		XMLErrorSignature,
		XMLForeignSignature,

		/// <summary>
		/// Per the notes, both certificate errors are fatal, while Selfsigned still counts as
		/// valid.
		/// </summary>
		XMLMissingCertificate,		// No certificate was sent to the Client (fatal)
		XMLCertificateError,		// The certificate is not a valid signature (fatal)
		XMLCertificateSelfsigned	// is valid but selfsigned
	}
}
