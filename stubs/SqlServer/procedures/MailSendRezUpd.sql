UPDATE dbo.MailSendSar
SET SentDate = @SentDate, ErrMessage = @ErrMessage, IsError = @IsError, IsSent = @IsSent,
    SentFromEmail = @SentFromEmail, SentFromHostname = @SentFromHostname,
    SentUsingUsername = @SentUsingUsername, SentUsingSSL = @SentUsingSSL, SentUsingPort = @SentUsingPort
WHERE MailSendSarID = @MailSendSarID;
