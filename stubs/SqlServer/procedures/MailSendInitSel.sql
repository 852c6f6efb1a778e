SELECT MailSendSarID, Recipients, CC, BCC, Subject, Message, AttachPath, Priority
FROM dbo.MailSendSar
WHERE MailSendSarID = @MailSendSarID;
