-- Base de dados da Facturação (PostgreSQL). Uma tabela por classe de negócio; as colunas têm o
-- nome das propriedades. "deleted": 0 activo, 1 apagado, 2 rascunho (InsertTemp).

create table entidade (id bigserial primary key, deleted int not null default 0, nome text, nif text, morada text,
	codigopostal text, localidade text, iban text, bic text, email text, telefone text);

create table operador (id bigserial primary key, deleted int not null default 0, nome text not null, password text not null);

create table parametro (nome text primary key, valor text);

create table traducao (id bigserial primary key, lingua text not null, chave text not null, texto text not null);

create table postoaplicacao (id bigserial primary key, deleted int not null default 0, refposto bigint, aplicacao int, vendas boolean not null default false);

create table relatoriocontexto (id bigserial primary key, deleted int not null default 0, local text, nome text);

create table tipodocumento (id bigserial primary key, deleted int not null default 0, nome text, codigo text, tipo int not null default 0);

-- numeroactual: o último número usado na série.
create table tipodocumentoserie (id bigserial primary key, deleted int not null default 0, nome text, sigla text,
	reftipodocumento bigint, refentidade bigint, datainicio timestamp, datafim timestamp, numeroactual int not null default 0);

-- Dados mestres: terceiros, utilizadores, produtos, IVA, modos de pagamento.
create table condicaopagamento (id bigserial primary key, deleted int not null default 0, codigo text, nome text, dias int not null default 0);

create table terceiro (id bigserial primary key, deleted int not null default 0, codigo text, nome text, nif text,
	morada text, codigopostal text, localidade text, email text, tipo int not null default 1,
	estado int not null default 0, receberfacturasemail boolean not null default false, refcondicaopagamento bigint,
	refretencaofonte bigint, iban text, bic text, mandatoreferencia text, mandatodata timestamp);

create table utilizadorgrupo (id bigserial primary key, deleted int not null default 0, nome text, tipo int not null default 0);

create table turma (id bigserial primary key, deleted int not null default 0, nome text, ano text, refciclo bigint);

create table utilizador (id bigserial primary key, deleted int not null default 0, nome text, processo bigint not null default 0,
	ncontribuinte text, conta text, refrefeitorio bigint, refutilizadorgrupo bigint, refturma bigint);

-- Um utilizador dependente de um cliente (quem paga por ele).
create table dependente (id bigserial primary key, deleted int not null default 0, refterceiro bigint, refutilizador bigint);

create table iva (id bigserial primary key, deleted int not null default 0, nome text, taxa numeric(9,6) not null default 0);

create table retencaofonte (id bigserial primary key, deleted int not null default 0, nome text, taxa numeric(9,6) not null default 0);

create table produto (id bigserial primary key, deleted int not null default 0, codigo text, descricao text,
	tipo int not null default 0, unidade text, precobase numeric(18,6) not null default 0, nomelivre boolean not null default false,
	precovariavel boolean not null default false, podevender boolean not null default true, refiva bigint);

create table periodo (id bigserial primary key, deleted int not null default 0, nome text);

create table modopagamento (id bigserial primary key, deleted int not null default 0, nome text);

-- Documentos: numero 0 enquanto é rascunho; status (Documentos.DocumentoStatus); total com IVA; refdocumentoorigem num estorno.
create table documento (id bigserial primary key, deleted int not null default 0, reftipodocumentoserie bigint, numero int not null default 0,
	data timestamp, datavencimento timestamp, status int not null default 0, refterceiro bigint, refutilizador bigint, nif text, nome text,
	conta text, refcondicaopagamento bigint, obs text, total numeric(18,2) not null default 0, diasjurosmora int not null default 0,
	refdocumentoorigem bigint, deferimentoinicio timestamp, deferimentofim timestamp);

-- Linhas: taxas em fracção; recrefdocumento numa linha de recibo é o documento que ela paga; marcacao* da refeição/avença.
create table documentolinha (id bigserial primary key, deleted int not null default 0, refdocumento bigint, ordem int not null default 0,
	tipo int not null default 0, refproduto bigint, referencia text, descricao text, unidade text, quant double precision not null default 0,
	precounitario numeric(18,6) not null default 0, descontotaxa double precision not null default 0, ivataxa numeric(9,6) not null default 0,
	refutilizador bigint, refciclo bigint, refrefeitorio bigint, refretencaofonte bigint, recrefdocumento bigint, refperiodo bigint,
	marcacaoinicio timestamp, marcacaofim timestamp, marcacaoseg boolean not null default false, marcacaoter boolean not null default false,
	marcacaoqua boolean not null default false, marcacaoqui boolean not null default false, marcacaosex boolean not null default false,
	marcacaosab boolean not null default false, marcacaodom boolean not null default false, marcacaoactiva boolean not null default false);
create index documentolinha_refdocumento on documentolinha (refdocumento);
create index documentolinha_recrefdocumento on documentolinha (recrefdocumento);

create table documentopagamento (id bigserial primary key, deleted int not null default 0, refdocumento bigint, refmodopagamento bigint,
	valor numeric(18,2) not null default 0);

-- Avenças: o que cada utilizador paga com periodicidade (refavencaperiodicidade: lista fixa no programa).
create table utilizadoravenca (id bigserial primary key, deleted int not null default 0, refutilizador bigint, refproduto bigint,
	quant double precision not null default 0, descricao text, tipo int not null default 0, refavencaperiodicidade bigint not null default 0,
	desconto double precision not null default 0, descontoirmaos double precision not null default 0,
	usaprecoproprio boolean not null default false, precoproprio numeric(18,6) not null default 0,
	inicio timestamp, fim timestamp, fimactive boolean not null default false,
	seg boolean not null default false, ter boolean not null default false, qua boolean not null default false,
	qui boolean not null default false, sex boolean not null default false, sab boolean not null default false, dom boolean not null default false);

-- Produtos por facturar de um utilizador (prolongamentos...); o processamento mensal factura-os.
create table cestocompraprodutos (id bigserial primary key, deleted int not null default 0, refutilizador bigint, refproduto bigint,
	facturado boolean not null default false, data timestamp, quantidade double precision not null default 0,
	valor numeric(18,6) not null default 0, obs text);

-- Processamentos mensais de avenças: o processamento, os utilizadores processados e os documentos criados.
create table processamento (id bigserial primary key, deleted int not null default 0, nome text, data timestamp,
	tipo int not null default 0, datacesto timestamp, datacriacao timestamp);
create table processamentoutilizador (id bigserial primary key, deleted int not null default 0, refprocessamento bigint,
	refutilizador bigint, processado boolean not null default false, errormessage text);
create table processamentodocumento (id bigserial primary key, deleted int not null default 0, refprocessamento bigint,
	refprocessamentoutilizador bigint, refdocumento bigint, notacredito boolean not null default false);
-- Anulação de um documento (os rascunhos de um processamento anulam-se).
alter table documento add column anulado boolean not null default false, add column dataanulacao timestamp;
-- O processamento que facturou cada compra do cesto (apagar o processamento volta a pô-la por facturar).
alter table cestocompraprodutos add column refprocessamento bigint not null default 0;

-- As saídas dos utilizadores em cada dia (fim das aulas e hora a que saíram), de onde se lêem os prolongamentos.
create table saidautilizador (id bigserial primary key, deleted int not null default 0, refutilizador bigint, data date,
	fimaula time, horasaida time);

-- As refeições marcadas por dia (uma por dia útil da marcação de uma linha de refeições); um estorno desmarca.
create table refeicao (id bigserial primary key, deleted int not null default 0, refutilizador bigint, refproduto bigint,
	refperiodo bigint, refdocumentolinha bigint, data timestamp, refeicoesmarcadas int not null default 0);
create index refeicao_data on refeicao (data);
-- Multibanco: referências dos clientes e os documentos que cada uma paga.
create table mbreferencia (id bigserial primary key, deleted int not null default 0, nome text, referencia text,
	datainicio timestamp, datalimite timestamp, montanteminimo numeric(18,2) not null default 0,
	montantemaximo numeric(18,2) not null default 0, refutilizador bigint, refterceiro bigint);

create table mbreferenciadocumento (id bigserial primary key, deleted int not null default 0, refdocumento bigint, refmbreferencia bigint);

-- Caixa: aberturas e fechos, e o dinheiro contado em cada fecho.
create table fechocaixa (id bigserial primary key, deleted int not null default 0, tipo int not null default 0, data timestamp,
	refoperador bigint, refposto bigint, valor numeric(18,2) not null default 0, vendas numeric(18,2) not null default 0,
	valorcontado numeric(18,2) not null default 0, diferenca numeric(18,2) not null default 0,
	fundo numeric(18,2) not null default 0, ultimodocumento bigint not null default 0, obs text);

create table fechocaixanumerario (id bigserial primary key, deleted int not null default 0, reffechocaixa bigint,
	valor numeric(18,2) not null default 0, quantidade int not null default 0);

-- O que o primeiro arranque precisa: a empresa e um operador (admin / admin).
insert into entidade (nome, nif) values ('Escola', '500000000');
insert into operador (nome, password) values ('admin', encode(sha256('admin'::bytea), 'hex'));
insert into parametro (nome, valor) values ('IdiomaSistema', 'pt-PT');
-- Os modos de pagamento, que nenhuma janela do programa faz: a caixa conta o numerário e a importação
-- IfThenPay paga em Multibanco.
insert into modopagamento (nome) values ('Numerário'), ('Multibanco');
insert into parametro (nome, valor) values ('ModoPagamentoNumerario', '1'), ('ModoPagamentoMultibanco', '2');

-- Séries e envios: postos, documentos enviados por e-mail, servidores e mensagens de e-mail.
create table posto (id bigserial primary key, deleted int not null default 0, nome text, refestabelecimento bigint not null default 0);

alter table documento add column refposto bigint not null default 0;

create table documentoenvio (id bigserial primary key, deleted int not null default 0, refdocumento bigint not null,
	enviado boolean not null default false, dataenvio timestamp, ignorado boolean not null default false, mensagem text);

create table emailserver (id bigserial primary key, deleted int not null default 0, host text, porta int not null default 25,
	utilizador text, password text, ssl boolean not null default false, remetente text);

-- tipo: EmailTipos (1 documento novo, 2 dívida); mensagem em HTML com as marcas que o envio substitui.
create table configemail (id bigserial primary key, deleted int not null default 0, tipo int not null default 0, assunto text,
	mensagem text, refemailserver bigint);

-- Uma mensagem por tipo que os envios usam, pelo servidor de SMTP local (127.0.0.1:2525).
insert into emailserver (host, porta, remetente) values ('127.0.0.1', 2525, 'facturacao@escola.pt');
insert into configemail (tipo, assunto, mensagem, refemailserver) values
	(1, 'Novo documento', '<p>Junto enviamos o seu documento.</p>', 1),
	(2, 'Valores em dívida', '<p>Caro(a) #Nome#,</p><p>Encarregado(a) de educação de #Dependente# (processo #Processo#), tem em dívida #TotalDivida# €:</p>#ListaDocsDivida#', 1);
