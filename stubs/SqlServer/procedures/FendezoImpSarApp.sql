UPDATE dbo.FendezoImpSar
SET ImportDate = datetime('now', 'localtime'), ImportFilePath = @FilePath, ImportErrCode = @ErrCode, ImportMessage = @Message
WHERE FendezoImpSarID = @FendezoImpSarID;
