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

create table documento (id bigserial primary key, deleted int not null default 0, reftipodocumentoserie bigint, numero int not null default 0);

-- O que o primeiro arranque precisa: a empresa e um operador (admin / admin).
insert into entidade (nome, nif) values ('Escola', '500000000');
insert into operador (nome, password) values ('admin', encode(sha256('admin'::bytea), 'hex'));
insert into parametro (nome, valor) values ('IdiomaSistema', 'pt-PT');
