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

create table tipodocumentoserie (id bigserial primary key, deleted int not null default 0, nome text, sigla text,
	reftipodocumento bigint, refentidade bigint, datainicio timestamp, datafim timestamp, numeroactual int not null default 0);

create table documento (id bigserial primary key, deleted int not null default 0, reftipodocumentoserie bigint, numero int not null default 0);

-- O que o primeiro arranque precisa: a empresa e um operador (admin / admin).
insert into entidade (nome, nif) values ('Escola', '500000000');
insert into operador (nome, password) values ('admin', encode(sha256('admin'::bytea), 'hex'));
insert into parametro (nome, valor) values ('IdiomaSistema', 'pt-PT');
