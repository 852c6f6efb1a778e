SELECT DefFailuKatalogas, ImpFailoKelias, SheetName, NuskaitymoRegionas, TuriAntraste, GalimaPridetiEil,
    GalimaRedaguoti, GalimaIstrintiEil, ColumnsNames, PerkeltiPoEilSk
FROM dbo.FendezoImpSar
WHERE FendezoImpSarID = @FendezoImpSarID;
