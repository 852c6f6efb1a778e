UPDATE dbo.MailSendSar
SET Recipients = @Recipients, CC = @CC, BCC = @BCC, Subject = @Subject, Message = @Message,
    AttachPath = @AttachPath, Priority = @Priority
WHERE MailSendSarID = @MailSendSarID;
