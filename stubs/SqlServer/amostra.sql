-- Linhas de amostra para experimentar o programa contra o substituto do SQL Server, num banco novo
-- criado por 001_AcessoBancoDados/sql/bdCPS.sql (as identidades começam em 1). As vendas e os
-- pedidos são do dia em que o banco sobe.

INSERT INTO TblUsuarios (Habilitacao, NomeUsuario, Senha, Ativo) VALUES ('Cliente', 'Usuário de teste', '', 1)
INSERT INTO TblClienteLiberacao (IdUsuario, Segunda, Terca, Quarta, Quinta, Sexta, Sabado, Domingo) VALUES (1, 1, 1, 1, 1, 1, 1, 0)

INSERT INTO TblRacas (Nome, Ativo) VALUES ('Landrace', 1)
INSERT INTO TblRacas (Nome, Ativo) VALUES ('Large White', 1)
INSERT INTO TblRacas (Nome, Ativo) VALUES ('Duroc', 1)

INSERT INTO TblTransportador (NomeTransporte, CNPJ, CustoKm, Ativo, IdUsuario) VALUES ('Transportes Rota Sul', '11.111.111/0001-11', 1.50, 1, 1)
INSERT INTO TblTransportador (NomeTransporte, CNPJ, CustoKm, Ativo, IdUsuario) VALUES ('Expresso do Campo', '22.222.222/0001-22', 2.10, 1, 1)

INSERT INTO TblVinculacao (Nome, Ativo) VALUES ('Cooperativa Oeste', 1)

INSERT INTO TblCliente (ClienteFornecedor, Cidade, Estado, TelC, IdRaca, PrecoT, PrecoPc, IdTransporte, IdEntrega, IdVinculacao, Email, CompradorSemen, IdUsuario, Sms, Ativo, TSI, ScreenCode, ClassGranja)
VALUES ('Granja Boa Vista', 'Chapecó', 'SC', '(49) 99999-0001', 1, 12.00, 14.00, 1, '1', 1, 'contato@boavista.example', 1, 1, 0, 1, 1.20, 'BV', 'A')
INSERT INTO TblCliente (ClienteFornecedor, Cidade, Estado, TelC, IdRaca, PrecoT, PrecoPc, IdTransporte, IdEntrega, IdVinculacao, Email, CompradorSemen, IdUsuario, Sms, Ativo, TSI, ScreenCode, ClassGranja)
VALUES ('Granja Santa Rita', 'Concórdia', 'SC', '(49) 99999-0002', 2, 12.00, 14.00, 1, '2', 1, 'compras@santarita.example', 1, 1, 0, 1, 1.10, 'SR', 'B')
INSERT INTO TblCliente (ClienteFornecedor, Cidade, Estado, TelC, IdRaca, PrecoT, PrecoPc, IdTransporte, IdEntrega, IdVinculacao, Email, CompradorSemen, IdUsuario, Sms, Ativo, TSI, ScreenCode, ClassGranja)
VALUES ('Suinocultura Horizonte', 'Xanxerê', 'SC', '(49) 99999-0003', 3, 12.00, 14.00, 2, '1', 1, 'granja@horizonte.example', 1, 1, 0, 1, 1.30, 'SH', 'A')

INSERT INTO TblEntradaReprodutor (Brinco, Tatuagem, DataEntrada, IdRaca, Ativo) VALUES (101, 'LD-101', '2025-03-10', 1, 1)
INSERT INTO TblEntradaReprodutor (Brinco, Tatuagem, DataEntrada, IdRaca, Ativo) VALUES (102, 'DU-102', '2025-05-22', 3, 1)

INSERT INTO TblVendaDoses (DataVenda, Hora, IdCliente, IdReprodutor, IdColeta, Tipo, Doses) VALUES (CONVERT(date, GETDATE()), '07:30', 1, 1, 1, 'T', 20)
INSERT INTO TblVendaDoses (DataVenda, Hora, IdCliente, IdReprodutor, IdColeta, Tipo, Doses) VALUES (CONVERT(date, GETDATE()), '07:40', 2, 1, 1, 'Pc', 15)
INSERT INTO TblVendaDoses (DataVenda, Hora, IdCliente, IdReprodutor, IdColeta, Tipo, Doses) VALUES (CONVERT(date, GETDATE()), '07:50', 3, 2, 2, 'T', 10)

INSERT INTO TblPedidos (Data, Hora, DataProducao, IdCliente, IdRaca, Tipo, Quantidade, IdUsuario) VALUES (CONVERT(date, GETDATE()), '06:00', CONVERT(date, GETDATE()), 1, 1, 'T', 20, 1)
INSERT INTO TblPedidos (Data, Hora, DataProducao, IdCliente, IdRaca, Tipo, Quantidade, IdUsuario) VALUES (CONVERT(date, GETDATE()), '06:10', CONVERT(date, GETDATE()), 3, 3, 'T', 10, 1)

INSERT INTO TblPedidoFixo (Data, Hora, DiaSemana, IdCliente, IdRaca, Tipo, Quantidade, Ativo, IdUsuario) VALUES ('2026-12-01', '09:00', 2, 1, 1, 'T', 20, 1, 1)
INSERT INTO TblPedidoFixo (Data, Hora, DiaSemana, IdCliente, IdRaca, Tipo, Quantidade, Ativo, IdUsuario) VALUES ('2026-12-01', '09:05', 4, 3, 3, 'Pc', 12, 1, 1)
INSERT INTO TblKanban (IdKanban, Data, IdCliente, IdRaca, Tipo, Quantidade, Ativo) VALUES (1, '2026-12-07', 1, 1, 'T', 20, 1)
INSERT INTO TblKanban (IdKanban, Data, IdCliente, IdRaca, Tipo, Quantidade, Ativo) VALUES (2, '2026-12-09', 3, 3, 'Pc', 12, 1)

INSERT INTO TblTransportadorKm (Data, IdTransporte, CustoKm, KmSaida, KmChegada, KmDevido, CustoDevido, DoseTrans, TempInicial, TempFinal)
VALUES ('2026-12-10', 1, 1.50, 1200, 1350, 150, 225.00, 35, 16.5, 17.0)

INSERT INTO TblComunicacao (IdComunicacao, CPS, Account, Code, EmailPed, SenhaPed, EmailVed, SenhaVed, Smtp, AtivaSms, AtivaEmail, ComunicadoPed, ComunicadoEx, ComunicadoReg, ComunicadoCr)
VALUES (1, 'Central de Sêmen', '', '', 'pedidos@central.example', '', 'vendas@central.example', '', 'localhost', 0, 1, '', '', '', '')
GO
