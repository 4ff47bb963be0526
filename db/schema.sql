-- MariaDB schema of the program (MariaDB 10.11 / MySQL 5.5 syntax level).
-- Load with:  mysql -uroot < db/schema.sql      (re-runnable; then db/user.sql for the app user)
--
-- Two databases, as the given SQL names them and as the backup dumps them:
--   criar_db            shared base tables (systems, municipalities, users, operators, access
--                       profiles, menu); the code names criar_db.sistemas_tbl and
--                       criar_db.municipios_tbl directly and reads the rest through the
--                       *_vw views of criar_cnhsystem_db.
--   criar_cnhsystem_db  everything the code names unqualified - the connection string's
--                       Database must be criar_cnhsystem_db. The stored routines the code
--                       calls live here too.
-- Names are lowercase. Columns are nullable except primary keys. Every integer primary key is
-- auto_increment: the data classes either insert with an id taken from max(id)+1 (GetUltId),
-- or leave it out / pass 0 and read last_insert_id(); both work.
-- Soft delete: data_hora_exclusao (datetime) wherever a class's GetFieldExclusao names it.
-- Views: a *_vw over the table it mirrors where one exists (comment above each view says
-- which); report / dashboard views with no single table to mirror are plain tables with the
-- columns the code reads (marked "plain table").

create database if not exists criar_db character set utf8mb4;
create database if not exists criar_cnhsystem_db character set utf8mb4;

-- ---------------------------------------------------------------------------
-- criar_db: the shared tables of the base layer (dbBase dbLayer, MenuBase).
-- The code reads them through the *_vw views of criar_cnhsystem_db (below) and
-- names criar_db.sistemas_tbl / criar_db.municipios_tbl directly.
-- ---------------------------------------------------------------------------
create table if not exists criar_db.sistemas_tbl (
  id_sistemas int not null auto_increment,
  descricao varchar(255),
  versao varchar(255),
  nome_programa varchar(255),
  logotipo longblob,
  icone_programa longblob,
  icone_janela longblob,
  icone_menu longblob,
  scripts varchar(1),
  data_hora_exclusao datetime,
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_sistemas)
);

create table if not exists criar_db.municipios_tbl (
  id_municipios int not null auto_increment,
  municipio varchar(255),
  uf varchar(2),
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_municipios)
);

create table if not exists criar_db.usuarios_tbl (
  id_usuarios int not null auto_increment,
  id_sistemas int,
  nome varchar(255),
  tipo_inscricao char(1),
  inscricao varchar(255),
  usuario varchar(255),
  senha varchar(255),
  dominio varchar(255),
  imagem longblob,
  endereco varchar(255),
  numero varchar(255),
  bairro varchar(255),
  cep varchar(255),
  uf varchar(255),
  telefone varchar(255),
  id_municipios int,
  codigocfc varchar(255),
  filialcfc varchar(255),
  numerocredenciamento varchar(255),
  data_hora_exclusao datetime,
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_usuarios)
);

create table if not exists criar_db.grupos_operadores_tbl (
  id_grupos_operadores int not null auto_increment,
  id_sistemas int,
  id_usuarios int,
  descricao varchar(255),
  desenvolvedores char(1),
  padrao char(1),
  data_inclusao datetime,
  data_hora_exclusao datetime,
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_grupos_operadores)
);

create table if not exists criar_db.operadores_tbl (
  id_operadores int not null auto_increment,
  id_usuarios int,
  id_sistemas int,
  id_grupos_operadores int,
  nome varchar(255),
  inscricao varchar(255),
  tipo_inscricao char(1),
  usuario varchar(255),
  senha varchar(255),
  foto longblob,
  desenvolvedor char(1),
  logado char(1),
  data_hora_ultimo_sinal datetime,
  data_hora_exclusao datetime,
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_operadores)
);

create table if not exists criar_db.menu_sistemas_tbl (
  id_menu_sistemas int not null auto_increment,
  id_sistemas int,
  id_menu_sistemas_pai int,
  descricao varchar(255),
  nome_item varchar(255),
  funcao varchar(255),
  tipo varchar(10),
  ordem int,
  imagem longblob,
  parametro varchar(255),
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_menu_sistemas)
);

-- Access rows of operators (tipo 'O', id_proprietario = id_operadores) and of access
-- profiles (tipo 'P', id_proprietario = id_grupos_operadores), as dbMenuAcessos describes.
create table if not exists criar_db.menu_acessos_tbl (
  id_pk int not null auto_increment,
  tipo char(1),
  id_menu_sistemas int,
  id_proprietario int,
  id_pai int,
  incluir char(1),
  alterar char(1),
  excluir char(1),
  imprimir char(1),
  tela_inicial char(1),
  ordem int,
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_pk)
);

create table if not exists criar_db.menu_excessoes_tbl (
  id_menu_excessoes int not null auto_increment,
  id_menu int,
  primary key (id_menu_excessoes)
);

create table if not exists criar_db.menu_excessoes_estados_tbl (
  id_menu_excessoes_estados int not null auto_increment,
  id_menu_excessoes int,
  estado varchar(255),
  primary key (id_menu_excessoes_estados)
);

create table if not exists criar_db.menu_perm_especial_tbl (
  id_menu_perm_especial int not null auto_increment,
  chave varchar(255),
  acessa char(1),
  id_menu_permissao int,
  data_ultima_alteracao datetime,
  data_sincronizacao datetime,
  primary key (id_menu_perm_especial)
);

-- ---------------------------------------------------------------------------
-- criar_cnhsystem_db tables
-- ---------------------------------------------------------------------------
create table if not exists criar_cnhsystem_db.agentes_contatos_tbl (
  id_agentes_contatos int not null auto_increment, data_hora_exclusao datetime, data_hora_inclusao datetime,
  data_sincronizacao datetime, id_agentes int, principal varchar(255), tipo varchar(255), valor varchar(255),
  valor_adicional varchar(255), primary key (id_agentes_contatos)
);
create table if not exists criar_cnhsystem_db.agentes_tbl (
  id_agentes int not null auto_increment, bairro varchar(255), cep varchar(255), cnpj_cpf varchar(255),
  complemento varchar(255), data_hora_exclusao datetime, data_sincronizacao datetime,
  data_ultima_atualizacao datetime, email varchar(255), endereco varchar(255), id_municipios int,
  id_usuarios int, ie_rg varchar(255), nome varchar(255), numero varchar(255), observacoes varchar(255),
  razao_social varchar(255), tipo char(1), tipo_agente varchar(255), primary key (id_agentes)
);
create table if not exists criar_cnhsystem_db.alertas_tbl (
  id_alertas int not null auto_increment, data_sincronizacao datetime, descricao varchar(255), documentacao int,
  financeiro int, id_clientes int, manutencao int, tipo int, primary key (id_alertas)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.aprovacoes_alunos_por_mes_vw (
  data_hora_realizacao datetime, descricao varchar(255), nro_alunos int, situacao varchar(255),
  situacao_filtro varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.aprovacoes_alunos_vw (
  data_hora_realizacao datetime, descricao varchar(255), id_clientes int, nro_alunos int, situacao varchar(255),
  situacao_filtro varchar(255)
);
create table if not exists criar_cnhsystem_db.aula_avulsa_tbl (
  id_aula_avulsa int not null auto_increment, data_aula datetime, data_sincronizacao datetime,
  hora_aula datetime, hora_aula_final datetime, id_aulas int, id_clientes int, id_colaboradores int,
  id_disciplinas int, id_mapas int, id_processos int, id_salas int, id_usuarios int, id_veiculos int,
  tipo_aula char(1), primary key (id_aula_avulsa)
);
create table if not exists criar_cnhsystem_db.aulas_alunos_tbl (
  id_aulas_alunos int not null auto_increment, biometria_abertura varchar(255),
  biometria_fechamento varchar(255), data_hora_abertura datetime, data_hora_envio datetime,
  data_hora_exclusao datetime, data_hora_fechamento datetime, data_hora_sincronizacao datetime,
  data_sincronizacao datetime, id_aulas int, id_clientes int, id_disciplinas int, id_mapas_alunos int,
  id_mapas_alunos_pratico int, id_materias int, id_processos int, id_salas int, id_servicos int, id_usuarios int,
  id_veiculos int, periodo varchar(255), placa varchar(255), qtd_aulas int, tipo char(1),
  primary key (id_aulas_alunos)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.aulas_andamento_dashboar_vw (
  cliente varchar(255), disciplina varchar(255), hora_inicio varchar(255), id_usuarios int, quantidade int,
  sala varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.aulas_andamento_pratica_dashboar_vw (
  cliente varchar(255), hora_inicio varchar(255), id_usuarios int, quantidade int, veiculo varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.aulas_criadas_pratico_vw (
  data_aula datetime, hora_fim varchar(255), hora_inicio varchar(255), id int, id_clientes int,
  id_colaboradores_instrutor int, nome varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.aulas_criadas_vw (
  data_aula datetime, hora_fim varchar(255), hora_inicio varchar(255), id_clientes int, nome varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.aulas_dia_vw (
  hora varchar(255), id int, tipo varchar(255)
);
create table if not exists criar_cnhsystem_db.aulas_tbl (
  id_aulas int not null auto_increment, biometria_diretor_abertura varchar(255),
  biometria_diretor_fechamento varchar(255), biometria_instrutor_abertura varchar(255),
  biometria_instrutor_fechamento varchar(255), data_hora_abertura datetime, data_hora_diretor_abertura datetime,
  data_hora_diretor_fechamento varchar(255), data_hora_envio datetime, data_hora_exclusao datetime,
  data_hora_fechamento datetime, data_hora_instrutor_abertura datetime, data_hora_instrutor_fechamento datetime,
  data_hora_sincronizacao datetime, data_sincronizacao datetime, descricao varchar(255),
  id_colaboradores_diretor int, id_colaboradores_instrutor int, id_disciplinas int, id_mapas int,
  id_mapas_aulas int, id_mapas_aulas_pratico int, id_mapas_pratico int, id_materias int, id_salas int,
  id_servicos int, id_usuarios int, id_veiculos int, motivo_ausencia varchar(255), placa varchar(255),
  tipo varchar(255), primary key (id_aulas)
);
create table if not exists criar_cnhsystem_db.bancos_tbl (
  id_bancos int not null auto_increment, codigo varchar(255), data_sincronizacao datetime, id_usuarios int,
  nome varchar(255), primary key (id_bancos)
);
create table if not exists criar_cnhsystem_db.base_cep_tbl (
  id_base_cep int not null auto_increment, bairro text, cep text, cod_municipios int,
  data_sincronizacao datetime, endereco text, faixa_numero_fin int, faixa_numero_ini int, id_municipios int,
  primary key (id_base_cep)
);
create table if not exists criar_cnhsystem_db.boleto_tbl (
  id_boleto int not null auto_increment, agencia_cedente text, carteira text, cedente_nome text,
  codigo_banco text, codigo_barras longblob, data_hora_exclusao datetime, data_sincronizacao datetime,
  desconto decimal(15,2), inscricao text, instrucoes1 text, instrucoes2 text, instrucoes3 text,
  linha_digitavel text, local_pagamento text, logotipo longblob, mora_multa decimal(15,2), nosso_numero text,
  numero_documento text, outras_deducoes decimal(15,2), outros_acrescimos decimal(15,2), sacado_endereco text,
  sacado_inscricao text, sacado_nome text, valor_cobrado decimal(15,2), valor_documento decimal(15,2),
  vencimento datetime, primary key (id_boleto)
);
create table if not exists criar_cnhsystem_db.categorias_tbl (
  id_categorias int not null auto_increment, categoria varchar(255), data_hora_exclusao datetime,
  data_sincronizacao datetime, descricao varchar(255), primary key (id_categorias)
);
create table if not exists criar_cnhsystem_db.centro_custo_tbl (
  id_centro_custo int not null auto_increment, conta_contabil int, data_hora_exclusao datetime,
  data_sincronizacao datetime, descricao text, descricao_regulamentado text, id_usuarios int,
  regulamentado char(1), tipo char(1), primary key (id_centro_custo)
);
create table if not exists criar_cnhsystem_db.clientes_artefatos_tbl (
  id_clientes_artefatos int not null auto_increment, conteudo longblob, data_hora_exclusao datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, extensao varchar(255), id_clientes int,
  id_tipos_documentos int, id_usuarios int, primary key (id_clientes_artefatos)
);
create table if not exists criar_cnhsystem_db.clientes_contatos_tbl (
  id_clientes_contatos int not null auto_increment, data_hora_exclusao datetime, data_hora_inclusao datetime,
  data_sincronizacao datetime, id_clientes int, id_usuarios int, principal varchar(255), tipo varchar(255),
  valor varchar(255), valor_adicional varchar(255), primary key (id_clientes_contatos)
);
create table if not exists criar_cnhsystem_db.clientes_tbl (
  id_clientes int not null auto_increment, apelido varchar(255), bairro varchar(255),
  bairro_responsavel varchar(255), biometria char(1), cep varchar(255), cep_responsavel varchar(255),
  cnh varchar(255), cnh_categoria varchar(255), cnh_vencimento date, complemento varchar(255),
  complemento_responsavel varchar(255), data_hora_exclusao datetime, data_hora_inclusao datetime,
  data_nascimento_responsavel date, data_primeira_habilitacao date, data_sincronizacao datetime,
  email_responsavel varchar(255), endereco varchar(255), endereco_responsavel varchar(255),
  escolaridade varchar(255), estado_civil char(1), id_formas_divulgacao int, id_municipios int,
  id_municipios_naturalidade int, id_municipios_responsavel int, id_operadores_exclusao int,
  id_operadores_inclusao int, id_usuarios int, inscricao varchar(255), inscricao_responsavel varchar(255),
  nascimento date, nascionalidade int, nome varchar(255), nome_mae varchar(255), nome_pai varchar(255),
  nome_responsavel varchar(255), numero varchar(255), numero_responsavel varchar(255), observacoes varchar(255),
  profissao varchar(255), profissao_responsavel varchar(255), registro varchar(255), registro_data date,
  registro_orgao varchar(255), registro_responsavel varchar(255), registro_uf varchar(255),
  responsavel_juridico varchar(255), sexo char(1), uf varchar(255), uf_naturalidade varchar(255),
  uf_responsavel varchar(255), primary key (id_clientes)
);
create table if not exists criar_cnhsystem_db.colaboradores_artefatos_tbl (
  id_colaboradores_artefatos int not null auto_increment, conteudo longblob, data_hora_exclusao datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, extensao varchar(255), id_colaboradores int,
  id_tipos_documentos int, id_usuarios int, id_clientes int as (id_colaboradores) virtual,
  id_clientes_artefatos int as (id_colaboradores_artefatos) virtual, primary key (id_colaboradores_artefatos)
);
create table if not exists criar_cnhsystem_db.colaboradores_contatos_tbl (
  id_colaboradores_contatos int not null auto_increment, data_hora_exclusao datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, id_colaboradores int, id_usuarios int,
  principal text, tipo varchar(255), valor varchar(255), valor_adicional varchar(255),
  primary key (id_colaboradores_contatos)
);
create table if not exists criar_cnhsystem_db.colaboradores_horarios_tbl (
  id_colaboradores_horarios int not null auto_increment, data_sincronizacao datetime, frequencia varchar(255),
  hora_fim varchar(255), hora_inicio varchar(255), id_colaboradores int, primary key (id_colaboradores_horarios)
);
create table if not exists criar_cnhsystem_db.colaboradores_tbl (
  id_colaboradores int not null auto_increment, apelido varchar(255), bairro varchar(255),
  biometria varchar(255), celular varchar(255), cep varchar(255), cnh varchar(255), cnh_categoria varchar(255),
  cnh_vencimento datetime, complemento varchar(255), ctps varchar(255), ctps_serie varchar(255),
  data_admissao datetime, data_hora_exclusao datetime, data_hora_inclusao datetime, data_rescisao datetime,
  data_sincronizacao datetime, endereco varchar(255), foto longblob, id_funcoes int, id_municipios int,
  id_operadores int, id_operadores_inclusao int, id_usuarios int, inscricao varchar(255), nome varchar(255),
  numero varchar(255), observacoes varchar(255), pis varchar(255), registro varchar(255),
  registro_instrutor varchar(255), registro_instrutor_vencimento datetime, regulamentado char(1),
  situacao varchar(255), telefone varchar(255), uf varchar(255), primary key (id_colaboradores)
);
create table if not exists criar_cnhsystem_db.colaboradores_veiculos_tbl (
  id_colaboradores_veiculos int not null auto_increment, categoria varchar(255), data_hora_exclusao datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, id_colaboradores int, id_operadores_exclusao int,
  id_operadores_inclusao int, id_veiculos int, id_veiculos_modelos int, placa varchar(255),
  primary key (id_colaboradores_veiculos)
);
create table if not exists criar_cnhsystem_db.condicoes_pagamento_tbl (
  id_condicoes_pagamento int not null auto_increment, data_sincronizacao datetime, descricao text, padrao text,
  parcelas int, primary key (id_condicoes_pagamento)
);
create table if not exists criar_cnhsystem_db.configuracoes_recibo_tbl (
  id_configuracoes_recibo int not null auto_increment, altura decimal(15,2), data_sincronizacao datetime,
  espaco_horizontal decimal(15,2), espaco_vertical decimal(15,2), id_usuarios int,
  imprime_cabecalho varchar(255), largura decimal(15,2), margem_direita decimal(15,2),
  margem_esquerda decimal(15,2), margem_inferior decimal(15,2), margem_superior decimal(15,2),
  papel_timbrado varchar(255), qtde_itens_linha int, tamanho_fonte int, primary key (id_configuracoes_recibo)
);
create table if not exists criar_cnhsystem_db.configuracoes_sis_tbl (
  id_configuracoes_sis int not null auto_increment, id_sistema varbinary(255),
  readonlygruposoperadores varbinary(255), readonlyoperadores varbinary(255), readonlyusuarios varbinary(255),
  primary key (id_configuracoes_sis)
);
create table if not exists criar_cnhsystem_db.configuracoes_vale_aula_tbl (
  id_configuracoes_vale_aula int not null auto_increment, altura decimal(15,2), data_sincronizacao datetime,
  espaco_horizontal decimal(15,2), espaco_vertical decimal(15,2), id_usuarios int,
  imprime_cabecalho varchar(255), largura decimal(15,2), margem_direita decimal(15,2),
  margem_esquerda decimal(15,2), margem_inferior decimal(15,2), margem_superior decimal(15,2),
  qtde_itens_linha int, tamanho_fonte int, tipo char(1), primary key (id_configuracoes_vale_aula)
);
create table if not exists criar_cnhsystem_db.consulta_produtividade_tbl (
  id_consulta_produtividade int not null auto_increment, data_sincronizacao datetime, ip varchar(255),
  nome varchar(255), porcentual_acertos varchar(255), porcentual_erros varchar(255),
  quantidade_acertos varchar(255), quantidade_erros varchar(255), total_questoes varchar(255),
  primary key (id_consulta_produtividade)
);
create table if not exists criar_cnhsystem_db.contas_carteiras_tbl (
  id_contas_carteira int not null auto_increment, carteira varchar(255), cedente varchar(255),
  data_hora_cadastro datetime, data_inicio date, data_sincronizacao datetime, id_contas int,
  id_usuarios_cadastro int, tipo_carteira int, variacao_carteira varchar(255), primary key (id_contas_carteira)
);
create table if not exists criar_cnhsystem_db.contas_tbl (
  id_contas int not null auto_increment, agencia text, bairro text, base_nosso_numero int,
  base_sequencia_remessa int, cep text, complemento text, data_hora_exclusao datetime,
  data_sincronizacao datetime, descricao text, digito_agencia int, digito_conta int, endereco text,
  gerente_nome text, id_bancos int, id_municipios int, id_usuarios int, instrucoes1 text, instrucoes2 text,
  instrucoes3 text, numero text, numero_endereco text, saldo_inicial decimal(15,2), telefone text,
  tipodaconta char(1), primary key (id_contas)
);
create table if not exists criar_cnhsystem_db.controle_frequencia_aulas_tbl (
  id_controle_frequencia_aulas int not null auto_increment, carga_horaria int, data datetime,
  data_saida datetime, data_sincronizacao datetime, hora_chegada text, hora_inicio varchar(255),
  hora_saida varchar(255), id_controle_frequencia int, situacao varchar(255), tema int,
  primary key (id_controle_frequencia_aulas)
);
create table if not exists criar_cnhsystem_db.controle_frequencia_legendas_tbl (
  id_controle_frequencia_legendas int not null auto_increment, carga_horaria_exigida int, codigo_tema int,
  data_sincronizacao datetime, descricao varchar(255), id_controle_frequencia int,
  primary key (id_controle_frequencia_legendas)
);
create table if not exists criar_cnhsystem_db.controle_frequencia_tbl (
  id_controle_frequencia int not null auto_increment, carga_horaria int, codigo_cfc varchar(255),
  codigo_curso char(1), cpf varchar(255), curso varchar(255), data_sincronizacao datetime, id_usuarios int,
  ip varchar(255), mensagem varchar(255), nome varchar(255), percentual_carga_horaria int,
  total_carga_horaria int, primary key (id_controle_frequencia)
);
create table if not exists criar_cnhsystem_db.despesas_fixas_tbl (
  id_despesas_fixas int not null auto_increment, data_emissao date, data_hora_atualizacao datetime,
  data_hora_exclusao datetime, data_hora_insercao datetime, data_inicio_recorrencia date,
  data_sincronizacao datetime, id_agentes int, id_centro_custo int, id_formas_pagamento int, id_usuarios int,
  qtde_recorrencia int, recorrencia varchar(255), valor decimal(15,2), primary key (id_despesas_fixas)
);
create table if not exists criar_cnhsystem_db.disciplinas_materias_tbl (
  id_disciplinas_materias int not null auto_increment, carga_horaria int, data_sincronizacao datetime,
  id_disciplinas int, id_materias int, primary key (id_disciplinas_materias)
);
create table if not exists criar_cnhsystem_db.disciplinas_new_tbl (
  id_disciplinas_new int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  descricao_regulamentada varchar(255), regulamentado char(1), primary key (id_disciplinas_new)
);
create table if not exists criar_cnhsystem_db.disciplinas_tbl (
  id_disciplinas int not null auto_increment, carga_horaria int, data_sincronizacao datetime,
  descricao varchar(255), descricao_regulamentada varchar(255), id_disciplinas_new int, id_servicos int,
  regulamentado char(1), primary key (id_disciplinas)
);
create table if not exists criar_cnhsystem_db.email_tbl (
  id_email int not null auto_increment, data_hora_exclusao datetime, data_hora_inclusao datetime,
  data_sincronizacao datetime, email varchar(255), id_operadores_exclusao int, id_operadores_inclusao int,
  id_usuarios int, nome_envio varchar(255), permite_ssl char(1), porta int, senha longblob,
  smtp_servidor varchar(255), usuario varchar(255), primary key (id_email)
);
create table if not exists criar_cnhsystem_db.empresas_tbl (
  id_empresas int not null auto_increment, bairro varchar(255), cep varchar(255), ciretran varchar(255),
  cnpj varchar(255), codigo_cfc varchar(255), complemento varchar(255), data_hora_cadastro datetime,
  data_sincronizacao datetime, endereco varchar(255), id_municipios int, id_usuarios int, ie varchar(255),
  imagem_logo varchar(255), nome_fantasia varchar(255), nome_responsavel varchar(255), numero varchar(255),
  razao_social varchar(255), telefone varchar(255), tipo varchar(255), uf varchar(255),
  primary key (id_empresas)
);
create table if not exists criar_cnhsystem_db.entrega_orcamentos_tbl (
  id_entrega_orcamentos int not null auto_increment, data_hora_entrega datetime, data_sincronizacao datetime,
  id_orcamentos int, tipo char(1), primary key (id_entrega_orcamentos)
);
create table if not exists criar_cnhsystem_db.equipamentos_tbl (
  id_equipamentos int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  primary key (id_equipamentos)
);
create table if not exists criar_cnhsystem_db.exames_horarios_tbl (
  id_exames_horarios int not null auto_increment, data_sincronizacao datetime, hora_exame time,
  id_exames int, periodo_exame varchar(255), primary key (id_exames_horarios)
);
create table if not exists criar_cnhsystem_db.exames_local_tbl (
  id_exames_local int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  id_municipios_local int, primary key (id_exames_local)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.exames_marcacao_info_vw (
  id_exames int
);
create table if not exists criar_cnhsystem_db.exames_marcacao_tbl (
  id_exames_marcacao int not null auto_increment, data_sincronizacao datetime, id_clientes int,
  id_colaboradores int, id_exames int, id_exames_horarios int, id_veiculos int, primary key (id_exames_marcacao)
);
create table if not exists criar_cnhsystem_db.exames_tbl (
  id_exames int not null auto_increment, categoria varchar(255), data_exame datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, id_locais_exames int,
  id_municipios_locais_exames int, id_usuarios_inclusao int, observacoes varchar(255), realizado varchar(255),
  tipo_exame char(1), primary key (id_exames)
);
create table if not exists criar_cnhsystem_db.feriados_tbl (
  id_feriados int not null auto_increment, data date, data_sincronizacao datetime, descricao varchar(255),
  facultativo char(1), id_municipios int, tipo char(1), uf varchar(255), primary key (id_feriados)
);
create table if not exists criar_cnhsystem_db.formas_divulgacao_tbl (
  id_formas_divulgacao int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  situacao char(1), primary key (id_formas_divulgacao)
);
create table if not exists criar_cnhsystem_db.formas_pagamento_tbl (
  id_formas_pagamento int not null auto_increment, cartao_credito varchar(255),
  considera_fds_recimento_bandeira varchar(255), custo_bandeira decimal(15,2), data_sincronizacao datetime,
  descricao varchar(255), descricao_regulamentada varchar(255), dia_recebimento_da_bandeira int,
  id_local_baixa_automatico int, qtd_dias_recebimento_da_bandeira int, regulamentado char(1),
  tipo_custo_bandeira varchar(255), tipo_periodo_recimento_bandeira varchar(255),
  primary key (id_formas_pagamento)
);
create table if not exists criar_cnhsystem_db.funcoes_tbl (
  id_funcoes int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  descricao_regulamentada varchar(255), id_usuarios int, regulamentado char(1), primary key (id_funcoes)
);
create table if not exists criar_cnhsystem_db.horarios_noturno_tbl (
  id_horarios_noturno int not null auto_increment, data_hora_cadastro datetime, data_hora_exclusao datetime,
  data_inicio date, data_sincronizacao datetime, data_termino date, id_operadores_exclusao int,
  id_operadores_inclusao int, id_usuarios int, primary key (id_horarios_noturno)
);
create table if not exists criar_cnhsystem_db.impressoras_tbl (
  id_impressoras int not null auto_increment, data_sincronizacao datetime, modelo varchar(255),
  porta varchar(255), primary key (id_impressoras)
);
create table if not exists criar_cnhsystem_db.itens_tbl (
  id_itens int not null auto_increment, cnh_categoria varchar(255), data_sincronizacao datetime,
  descricao varchar(255), descricao_regulamentada varchar(255), id_fornecedor int, id_itens_dependente int,
  id_tipo_documento int, id_tipos_itens int, qtd_aulas_curso int, regulamentado char(1), simulador varchar(255),
  valor decimal(15,2), valor_minimo decimal(15,2), primary key (id_itens)
);
create table if not exists criar_cnhsystem_db.livros_ata_itens_tbl (
  id_livros_ata_itens int not null auto_increment, data_hora_inclusao datetime, data_sincronizacao datetime,
  id_livros_ata int, id_operadores_inclusao int, id_processos int, id_usuarios int,
  numero_certificado varchar(255), tipo_certificado varchar(255), primary key (id_livros_ata_itens)
);
create table if not exists criar_cnhsystem_db.livros_ata_tbl (
  id_livros_ata int not null auto_increment, data_abertura datetime, data_fechamento datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, id_operadores_fechamento int,
  id_operadores_inclusao int, id_usuarios int, numeracao_inicial int, numero varchar(255), pagina_inicial int,
  quantidade_itens_pagina int, quantidade_paginas int, primary key (id_livros_ata)
);
create table if not exists criar_cnhsystem_db.locais_baixa_tbl (
  id_locais_baixa int not null auto_increment, caixa varchar(255), data_hora_exclusao datetime,
  data_sincronizacao datetime, descricao varchar(255), descricao_regulamentada varchar(255), id_bancos int,
  id_contas int, id_usuarios int, regulamentado char(1), tipo varchar(255), primary key (id_locais_baixa)
);
create table if not exists criar_cnhsystem_db.mala_direta_envios_tbl (
  id_mala_direta_envios int not null auto_increment, data_hora_envio datetime, data_sincronizacao datetime,
  destinatario_tipo int, email_destinatario varchar(255), id_destinatario int, id_mala_direta int, situacao int,
  telefone varchar(255), primary key (id_mala_direta_envios)
);
create table if not exists criar_cnhsystem_db.mala_direta_tbl (
  id_mala_direta int not null auto_increment, conteudo longblob, data_hora_cancelamento datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, email_remetente varchar(255),
  id_usuarios_cancelamento int, id_usuarios_inclusao int, situacao int, tipo int, titulo varchar(255),
  primary key (id_mala_direta)
);
create table if not exists criar_cnhsystem_db.mapas_alunos_pratico_tbl (
  id_mapas_alunos_pratico int not null auto_increment, data date, data_hora_exclusao datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, faltou char(1), id_clientes int, id_mapas_alunos int,
  id_mapas_aulas int, id_mapas_aulas_pratico int, id_mapas_pratico int, id_operadores int,
  id_operadores_inclusao int, id_processos int, id_processos_matriculas int, id_usuarios int, id_veiculos int,
  num_vale_aula int, primary key (id_mapas_alunos_pratico)
);
create table if not exists criar_cnhsystem_db.mapas_alunos_tbl (
  id_mapas_alunos int not null auto_increment, data_hora_exclusao datetime, data_hora_inclusao datetime,
  data_sincronizacao datetime, faltou char(1), id_clientes int, id_disciplinas int, id_mapas int,
  id_mapas_aulas int, id_materias int, id_operadores int, id_operadores_inclusao int, id_processos int,
  id_processos_matriculas int, id_usuarios int, primary key (id_mapas_alunos)
);
create table if not exists criar_cnhsystem_db.mapas_aulas_pratico_tbl (
  id_mapas_aulas_pratico int not null auto_increment, data date, data_hora_exclusao datetime,
  data_sincronizacao datetime, descricao varchar(255), hora_fim varchar(255), hora_inicio varchar(255),
  id_colaboradores_instrutor int, id_mapas_aulas int, id_mapas_pratico int, id_usuarios int, id_veiculos int,
  indice int, placa varchar(255), qtd_aulas int, primary key (id_mapas_aulas_pratico)
);
create table if not exists criar_cnhsystem_db.mapas_aulas_tbl (
  id_mapas_aulas int not null auto_increment, data date, data_hora_exclusao datetime,
  data_sincronizacao datetime, descricao varchar(255), hora_fim varchar(255), hora_inicio varchar(255),
  id_colaboradores_instrutor int, id_disciplinas int, id_mapas int, id_usuarios int, id_veiculos int, indice int,
  placa varchar(255), qtd_aulas int, primary key (id_mapas_aulas)
);
create table if not exists criar_cnhsystem_db.mapas_configuracoes_tbl (
  id_mapas_configuracoes int not null auto_increment, data_hora_exclusao datetime, data_sincronizacao datetime,
  f_alunos_carga_horaria_faltante char(1), f_alunos_com_contrato char(1), f_alunos_com_processo_ativo char(1),
  f_alunos_data_inicio_proc datetime, id_operadores int, tipo_mapa varchar(255),
  primary key (id_mapas_configuracoes)
);
create table if not exists criar_cnhsystem_db.mapas_pratico_tbl (
  id_mapas_pratico int not null auto_increment, data_fim date, data_hora_inclusao datetime,
  data_hora_ultima_alteracao datetime, data_inicio date, data_sincronizacao datetime,
  id_operadores_cadastro int, id_usuarios int, id_veiculos int, primary key (id_mapas_pratico)
);
create table if not exists criar_cnhsystem_db.mapas_tbl (
  id_mapas int not null auto_increment, data_fim date, data_hora_inclusao datetime,
  data_hora_ultima_alteracao datetime, data_inicio date, data_sincronizacao datetime,
  id_operadores_cadastro int, id_salas int, id_usuarios int, primary key (id_mapas)
);
create table if not exists criar_cnhsystem_db.margem_tbl (
  id_margem int not null auto_increment, direita int, esquerda int, identificador varchar(255), inferior int,
  superior int, primary key (id_margem)
);
create table if not exists criar_cnhsystem_db.materias_tbl (
  id_materias int not null auto_increment, carga_horaria int, data_sincronizacao datetime,
  descricao varchar(255), primary key (id_materias)
);
create table if not exists criar_cnhsystem_db.modelo_tbl (
  id_modelo int not null auto_increment, caminho_modelo text, conteudo longblob, data_sincronizacao datetime,
  padrao int, tipo text, primary key (id_modelo)
);
create table if not exists criar_cnhsystem_db.motivos_cancelamento_tbl (
  id_motivos_cancelamento int not null auto_increment, data_sincronizacao datetime, descricao text,
  situacao varchar(255), primary key (id_motivos_cancelamento)
);
create table if not exists criar_cnhsystem_db.movimento_bancario_tbl (
  id_movimentobancario int not null auto_increment, data_hora_exclusao datetime, data_lancamento date,
  data_movimento date, data_sincronizacao datetime, historico varchar(255), id_bancos int, id_centro_custo int,
  id_contas int, id_usuarios int, tipo varchar(255), valor decimal(15,2),
  id_movimento_bancario int as (id_movimentobancario) virtual, primary key (id_movimentobancario)
);
create table if not exists criar_cnhsystem_db.movimento_bancario_titulos_tbl (
  id_movimentobancariotitulos int not null auto_increment, data_sincronizacao datetime, id_bancos int,
  id_centro_custo int, id_contas int, id_movimento_bancario int, id_movimento_bancario_titulos int,
  id_titulos int, id_usuarios int, primary key (id_movimentobancariotitulos)
);
create table if not exists criar_cnhsystem_db.nacionalidades_tbl (
  id_nacionalidades int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  primary key (id_nacionalidades)
);
create table if not exists criar_cnhsystem_db.orcamentos_itens_tbl (
  id_orcamentos_itens int not null auto_increment, data_sincronizacao datetime, desconto decimal(15,2),
  id_agentes int, id_clientes int, id_itens int, id_orcamentos int, id_pacotes int, id_pacotes_itens int,
  id_usuarios int, quantidade decimal(15,2), valor_total decimal(15,2), valor_unitario decimal(15,2),
  primary key (id_orcamentos_itens)
);
create table if not exists criar_cnhsystem_db.orcamentos_modelos_itens_tbl (
  id_orcamentos_modelos_itens int not null auto_increment, data_sincronizacao datetime, desconto decimal(15,2),
  id_agentes int, id_itens int, id_orcamentos_modelos int, id_pacotes int, id_pacotes_itens int, id_usuarios int,
  quantidade decimal(15,2), valor_total decimal(15,2), valor_unitario decimal(15,2),
  primary key (id_orcamentos_modelos_itens)
);
create table if not exists criar_cnhsystem_db.orcamentos_modelos_tbl (
  id_orcamentos_modelos int not null auto_increment, categoria_pretendida varchar(255),
  data_hora_exclusao datetime, data_orcamento datetime, data_sincronizacao datetime, desconto decimal(15,2),
  descricao varchar(255), entrada decimal(15,2), id_condicoes_pagamento int, id_formas_pagamento int,
  id_operadores int, id_servicos int, id_usuarios int, juros_mes decimal(15,2), tipo_desconto varchar(255),
  valor decimal(15,2), primary key (id_orcamentos_modelos)
);
create table if not exists criar_cnhsystem_db.orcamentos_pacotes_tbl (
  id_orcamentos_pacotes int not null auto_increment, data_sincronizacao datetime, id_clientes int,
  id_orcamentos int, id_pacotes int, id_usuarios int, primary key (id_orcamentos_pacotes)
);
create table if not exists criar_cnhsystem_db.orcamentos_tbl (
  id_orcamentos int not null auto_increment, categoria_pretendida text, contato text, cpf text,
  data_nascimento date, data_orcamento date, data_sincronizacao datetime, data_validade date,
  desconto decimal(15,2), email text, entrada decimal(15,2), id_clientes int, id_condicoes_pagamento int,
  id_formas_pagamento int, id_operadores int, id_orcamentos_modelos int, id_servicos int, id_usuarios int,
  juros_mes decimal(15,2), nome text, observacoes text, tipo_desconto text, valor decimal(15,2),
  primary key (id_orcamentos)
);
create table if not exists criar_cnhsystem_db.ordem_servicos_tbl (
  id_ordem_servicos int not null auto_increment, data_abertura date, data_sincronizacao datetime,
  descricao varchar(255), id_agentes int, id_colaboradores int, id_operadores int, id_veiculos int,
  situacao varchar(255), urgencia varchar(255), primary key (id_ordem_servicos)
);
create table if not exists criar_cnhsystem_db.pacotes_checklist_tbl (
  id_pacotes_checklist int not null auto_increment, data_sincronizacao datetime, id_checklist int,
  id_pacotes int, id_usuarios int, obrigatorio char(1), primary key (id_pacotes_checklist)
);
create table if not exists criar_cnhsystem_db.pacotes_itens_tbl (
  id_pacotes_itens int not null auto_increment, data_hora_cadastro datetime, data_hora_exclusao datetime,
  data_sincronizacao datetime, desconto decimal(15,2), id_itens int, id_pacotes int, id_usuarios int,
  quantidade int, primary key (id_pacotes_itens)
);
create table if not exists criar_cnhsystem_db.pacotes_itens_valores_tbl (
  id_pacotes_itens_valores int not null auto_increment, data_base datetime, data_hora_cadastro datetime,
  data_sincronizacao datetime, id_pacotes int, id_pacotes_itens int, id_usuarios int, valor decimal(15,2),
  primary key (id_pacotes_itens_valores)
);
create table if not exists criar_cnhsystem_db.pacotes_tbl (
  id_pacotes int not null auto_increment, data_hora_cadastro datetime, data_hora_exclusao datetime,
  data_sincronizacao datetime, data_validade date, desconto decimal(15,2), descricao varchar(255),
  id_servicos int, id_usuarios int, situacao char(1), primary key (id_pacotes)
);
create table if not exists criar_cnhsystem_db.parametros_modelos_tbl (
  id_parametros_modelos int not null auto_increment, data_sincronizacao datetime, id_modelos int,
  nome_parametro varchar(255), id_parametros_modelo int as (id_parametros_modelos) virtual,
  primary key (id_parametros_modelos)
);
create table if not exists criar_cnhsystem_db.parametros_tbl (
  id_parametros int not null auto_increment, chave varchar(255), data_base datetime, data_hora_exclusao datetime,
  data_sincronizacao datetime, id_usuarios int, regulamentado char(1), valor varchar(255),
  primary key (id_parametros)
);
create table if not exists criar_cnhsystem_db.parametros_valores_tbl (
  id_parametros_valores int not null auto_increment, data_base datetime, data_hora_cadastro datetime,
  data_hora_exclusao datetime, data_sincronizacao datetime, id_operadores int, id_parametros int,
  id_usuarios int, valor varchar(255), primary key (id_parametros_valores)
);
create table if not exists criar_cnhsystem_db.parcela_condicoes_pagamento_tbl (
  id_parcela_condicoes_pagamento int not null auto_increment, data_sincronizacao datetime,
  id_condicoes_pagamento int, numero_parcela int, quantidade_dias int,
  primary key (id_parcela_condicoes_pagamento)
);
create table if not exists criar_cnhsystem_db.pesquisa_satisfacao_tbl (
  id_pesquisa_satisfacao int not null auto_increment, data_hora_exclusao datetime,
  primary key (id_pesquisa_satisfacao)
);
create table if not exists criar_cnhsystem_db.processos_artefatos_tbl (
  id_processos_artefatos int not null auto_increment, codigo varchar(255), conteudo longblob,
  data_hora_exclusao datetime, data_hora_inclusao datetime, data_sincronizacao datetime, extensao varchar(255),
  id_itens_tipo_itens int, id_processos int, primary key (id_processos_artefatos)
);
create table if not exists criar_cnhsystem_db.processos_aulas_adicionais_tbl (
  id_processos_aulas_adicionais int not null auto_increment, a_diurna int, a_noturna int, b_diurna int,
  b_noturna int, b_simulador_diurna int, b_simulador_noturna int, c_diurna int, c_noturna int, d_diurna int,
  d_noturna int, data_hora_cadastro datetime, data_sincronizacao datetime, e_diurna int, e_noturna int,
  id_operador_ultima_acao int, id_operadores_inclusao int, id_processos int, id_usuarios int,
  primary key (id_processos_aulas_adicionais)
);
create table if not exists criar_cnhsystem_db.processos_certificados_tbl (
  id_processos_certificados int not null auto_increment, data_certificado datetime, data_hora_inclusao datetime,
  data_sincronizacao datetime, id_clientes int, id_livros_ata int, id_operador_ultima_acao int, id_processos int,
  id_usuarios int, livro_ata_item int, livro_ata_pagina varchar(255), numero varchar(255), tipo varchar(255),
  primary key (id_processos_certificados)
);
create table if not exists criar_cnhsystem_db.processos_complementares_tbl (
  id_processos_complementares int not null auto_increment, categoria_pretendida varchar(255), cnh varchar(255),
  cnh_categoria varchar(255), cnh_emissao datetime, cnh_validade datetime, data_sincronizacao datetime,
  id_clientes int, id_operador_ultima_acao int, id_processos int, id_usuarios int, observacoes varchar(255),
  renach varchar(255), primary key (id_processos_complementares)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.processos_dashboard_vw (
  cliente varchar(255), cpf varchar(255), data_proc datetime, id_processo int, id_usuarios int,
  processo varchar(255), servico varchar(255)
);
create table if not exists criar_cnhsystem_db.processos_documentos_tbl (
  id_processos_documentos int not null auto_increment, data_entrega datetime, data_hora_exclusao datetime,
  data_sincronizacao datetime, id_item int, id_operador_ultima_acao int, id_processos int,
  id_processos_artefatos int, primary key (id_processos_documentos)
);
create table if not exists criar_cnhsystem_db.processos_exames_tbl (
  id_processos_exames int not null auto_increment, data_hora_realizacao datetime, data_sincronizacao datetime,
  id_itens int, id_operador_ultima_acao int, id_processos int, nome_medico_psicologo varchar(255), pontuacao int,
  situacao varchar(255), tentativa int, primary key (id_processos_exames)
);
create table if not exists criar_cnhsystem_db.processos_integracoes_log_tbl (
  id_processos_integracoes_log int not null auto_increment, cod_operacao_integracao varchar(255),
  data_sincronizacao datetime, id_operadores int, id_processos int, sucesso char(1), xml_envio text,
  xml_retorno text, primary key (id_processos_integracoes_log)
);
create table if not exists criar_cnhsystem_db.processos_itens_agrupamento_tbl (
  id_processos_itens_agrupamento int not null auto_increment, data_hora_inclusao datetime,
  data_sincronizacao datetime, desconto decimal(15,2), entrada decimal(15,2), id_condicao_pagamento int,
  id_forma_pagamento int, id_operador_ultima_acao int, id_processos int, juro_mes decimal(15,2),
  tipo_desconto varchar(255), valor_total decimal(15,2), primary key (id_processos_itens_agrupamento)
);
create table if not exists criar_cnhsystem_db.processos_itens_tbl (
  id_processos_itens int not null auto_increment, data_sincronizacao datetime, id_itens int,
  id_operador_ultima_acao int, id_pacotes_itens int, id_processos int, id_processos_itens_agrupamento int,
  quantidade int, valor_total decimal(15,2), valor_unitario decimal(15,2), primary key (id_processos_itens)
);
create table if not exists criar_cnhsystem_db.processos_taxas_tbl (
  id_processos_taxas int not null auto_increment, data_hora_inclusao datetime, data_pagamento datetime,
  data_sincronizacao datetime, id_agentes int, id_clientes int, id_itens int, id_operador_ultima_acao int,
  id_operadores_pagamento int, id_processos int, id_usuarios int, numero varchar(255),
  paga_pelo_cliente varchar(255), valor decimal(15,2), primary key (id_processos_taxas)
);
create table if not exists criar_cnhsystem_db.processos_tbl (
  id_processos int not null auto_increment, carga_horaria_adicional_pratica int,
  carga_horaria_adicional_teorica int, data_hora_alteracao datetime, data_hora_exclusao datetime,
  data_hora_fechamento datetime, data_hora_inclusao datetime default current_timestamp, data_processo datetime,
  data_sincronizacao datetime, id_agentes_indicacao int, id_clientes int, id_motivos_cancelamento int,
  id_operador_ultima_acao int, id_operadores int, id_operadores_inclusao int, id_operadores_vendedor int,
  id_orcamentos int, id_servicos int, id_usuarios int, mostrar_msg_itens_nao_inclusos varchar(255),
  situacao varchar(255), tp_processo varchar(255),
  numero_processo varchar(10) as (lpad(id_processos, 10, '0')) virtual, primary key (id_processos)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.qtd_aulas_dia_dashboard_vw (
  data datetime, id_usuarios int, qtd_aulas int
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.qtd_aulas_instrutor_dashboard_vw (
  dt_aula datetime, id_colaboradores int, id_usuarios int, instrutor varchar(255), qtd int
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.quantidade_aulas_todas_vw (
  id_clientes int
);
create table if not exists criar_cnhsystem_db.recibo_tbl (
  id_recibo int not null auto_increment, chave_origem varchar(255), data_hora_geracao datetime,
  data_sincronizacao datetime, descricao varchar(255), id_aluno int, id_origem int, valor decimal(15,2),
  primary key (id_recibo)
);
create table if not exists criar_cnhsystem_db.registro_backup_tbl (
  id_registro_backup int not null auto_increment, data_backup datetime, data_sincronizacao datetime,
  nome_arquivo varchar(255), primary key (id_registro_backup)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.rel_faturamento_vw (
  data_venda datetime, forma_pagamento varchar(255), id_operadores int, id_processos int,
  numero_processos varchar(255), total_a_vencer decimal(15,2), total_pago decimal(15,2), vencido varchar(255),
  vendedor varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.rel_formas_divulgacao_vw (
  categoria_pretendida varchar(255), data_processo datetime, descricao_servico varchar(255),
  forma_divulgacao varchar(255), id_servicos int, id_usuarios int, tipo_processo varchar(255),
  tp_processo varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.rel_gerenciamento_frota_vw (
  data datetime, id_usuarios int, id_veiculos int, placa varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.rel_mapa_pratico_vw (
  aula_andamento varchar(255), aula_realizada varchar(255), cpf varchar(255), data_aula datetime,
  hora_programada_fim varchar(255), hora_programada_inicio varchar(255), id_clientes int, id_colaboradores int,
  id_mapas_aulas int, id_usuarios int, id_veiculos int, instrutor varchar(255), nome_cliente varchar(255),
  nome_colaborador varchar(255), placa varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.rel_mapa_teorico_vw (
  aula_andamento varchar(255), aula_realizada varchar(255), cod_usuarios int, data_aula datetime,
  disciplina varchar(255), hora_programada_fim varchar(255), hora_programada_inicio varchar(255),
  id_clientes int, id_colaboradores int, id_disciplinas int, id_mapas_aulas int, id_salas int,
  nome_cliente varchar(255), nome_colaborador varchar(255), sala varchar(255)
);
create table if not exists criar_cnhsystem_db.relatorio_dinamico_campos_tbl (
  id_relatorio_dinamico_campos int not null auto_increment, campo varchar(255), data_sincronizacao datetime,
  descricao varchar(255), id_relatorio_dinamico int, largura int, ordem int, tipo_campo varchar(255),
  primary key (id_relatorio_dinamico_campos)
);
create table if not exists criar_cnhsystem_db.relatorio_dinamico_filtros_tbl (
  id_relatorio_dinamico_filtros int not null auto_increment, campo varchar(255), data_sincronizacao datetime,
  descricao varchar(255), id_relatorio_dinamico int, ordem int, pesquisa varchar(255), tipo_campo varchar(255),
  tipo_filtro varchar(255), valor_fixo varchar(255), primary key (id_relatorio_dinamico_filtros)
);
create table if not exists criar_cnhsystem_db.relatorio_dinamico_tbl (
  id_relatorio_dinamico int not null auto_increment, data_cabecalho char(1), data_cadastro datetime,
  data_hora_exclusao datetime, data_pag char(1), data_sincronizacao datetime, id_operador_cadastro int,
  id_sistemas int, logo_cabecalho char(1), nome varchar(255), nome_empresa_cabecalho char(1),
  nome_rel_cabecalho char(1), num_pag_cabecalho char(1), nume_pag_pag char(1), orientacao char(1),
  qtd_reg_pag char(1), tot_reg_rel char(1), visao varchar(255), primary key (id_relatorio_dinamico)
);
create table if not exists criar_cnhsystem_db.responsavel_contatos_tbl (
  id_responsavel_contatos int not null auto_increment, data_hora_exclusao datetime, data_hora_inclusao datetime,
  data_sincronizacao datetime, id_clientes int, id_usuarios int, principal varchar(255), tipo varchar(255),
  valor varchar(255), valor_adicional varchar(255), primary key (id_responsavel_contatos)
);
create table if not exists criar_cnhsystem_db.salas_equipamentos_tbl (
  id_salas_equipamentos int not null auto_increment, data_hora_exclusao datetime, data_sincronizacao datetime,
  id_equipamentos int, id_salas int, id_usuarios int, quantidade int, primary key (id_salas_equipamentos)
);
create table if not exists criar_cnhsystem_db.salas_tbl (
  id_salas int not null auto_increment, data_sincronizacao datetime, descricao varchar(255), id_usuarios int,
  quantidade_vagas int, primary key (id_salas)
);
create table if not exists criar_cnhsystem_db.servicos_categorias_tbl (
  id_servicos_categorias int not null auto_increment, categoria varchar(255), data_sincronizacao datetime,
  id_servicos int, primary key (id_servicos_categorias)
);
create table if not exists criar_cnhsystem_db.servicos_checklist_tbl (
  id_servicos_checklist int not null auto_increment, data_hora_exclusao datetime, data_sincronizacao datetime,
  id_checklist int, id_servicos int, obrigatorio char(1), primary key (id_servicos_checklist)
);
create table if not exists criar_cnhsystem_db.servicos_itens_tbl (
  id_servicos_itens int not null auto_increment, data_hora_exclusao datetime, data_sincronizacao datetime,
  id_item int, id_servico int, pago_pelo_cliente varchar(255), qtd_limite_aulas_dia int, qtd_minima_diurna int,
  qtd_minima_noturna int, quantidade int, primary key (id_servicos_itens)
);
create table if not exists criar_cnhsystem_db.servicos_tbl (
  id_servicos int not null auto_increment, carga_horaria_pratica decimal(15,2),
  carga_horaria_teorica decimal(15,2), data_hora_exclusao datetime, data_sincronizacao datetime,
  descricao varchar(255), descricao_regulamentada varchar(255), emite_certificado varchar(255),
  emite_contrato varchar(255), id_modelo int, regulamentado char(1), primary key (id_servicos)
);
create table if not exists criar_cnhsystem_db.sincronizacao_mapa_tbl (
  id_sincronizacao_mapa int not null auto_increment, data datetime, data_sincronizacao datetime,
  hora_final varchar(255), hora_inicio varchar(255), id_mapa int, id_operador int,
  primary key (id_sincronizacao_mapa)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.situacoes_vw (
  descricao varchar(255), situacao varchar(255)
);
create table if not exists criar_cnhsystem_db.sms_tbl (
  id_sms int not null auto_increment, confirmado int, data_hora_envio datetime, data_sincronizacao datetime,
  destinatario varchar(255), mensagem varchar(255), remetente varchar(255), primary key (id_sms)
);
create table if not exists criar_cnhsystem_db.tipos_documentos_tbl (
  id_tipos_documentos int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  descricao_regulamentada varchar(255), regulamentado char(1), situacao char(1),
  primary key (id_tipos_documentos)
);
create table if not exists criar_cnhsystem_db.tipos_itens_tbl (
  id_tipos_itens int not null auto_increment, data_hora_cadastro datetime, descricao varchar(255),
  descricao_regulamentada varchar(255), regulamentado char(1), primary key (id_tipos_itens)
);
create table if not exists criar_cnhsystem_db.tipos_pagamento_tbl (
  id_tipos_pagamento int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  situacao char(1), primary key (id_tipos_pagamento)
);
create table if not exists criar_cnhsystem_db.titulos_artefatos_tbl (
  id_titulos_artefatos int not null auto_increment, conteudo longblob, data_hora_exclusao datetime,
  data_hora_inclusao datetime, data_sincronizacao datetime, extensao varchar(255), id_tipos_documentos int,
  id_titulos int, id_usuarios int, primary key (id_titulos_artefatos)
);
create table if not exists criar_cnhsystem_db.titulos_baixa_tbl (
  id_titulos_baixa int not null auto_increment, agencia_cheque int, conta_cheque int,
  custo_bancario decimal(15,2), custo_processos decimal(15,2), data date, data_sincronizacao datetime,
  desconto decimal(15,2), id_agentes int, id_contas int, id_formas_pagamento int, id_locais_baixa int,
  id_movimento_bancario int, id_operador_baixa int, id_operador_ultima_acao int, id_titulos int, id_usuarios int,
  juros decimal(15,2), numero_cheque int, valor decimal(15,2), primary key (id_titulos_baixa)
);
create table if not exists criar_cnhsystem_db.titulos_protestos_tbl (
  id_titulos_protestos int not null auto_increment, data_aviso datetime, data_pagamento datetime,
  data_sincronizacao datetime, id_agentes int, id_contas int, id_titulos int, id_usuarios int,
  numero varchar(255), observacao varchar(255), recebido varchar(255), valor_custo decimal(15,2), x datetime,
  id_titulosprotesto int as (id_titulos_protestos) virtual, primary key (id_titulos_protestos)
);
create table if not exists criar_cnhsystem_db.titulos_tbl (
  id_titulos int not null auto_increment, agencia_cheque int, chave_origem varchar(255), conta_cheque int,
  custos_cartao_credito decimal(15,2), data_emissao date, data_hora_cancelamento_baixa datetime,
  data_hora_inclusao datetime, data_hora_ultima_alteracao datetime, data_sincronizacao datetime,
  data_vencimento date, emitente_cheque varchar(255), gerado char(1), historico varchar(255), id_agentes int,
  id_centro_custo int, id_contas int, id_formas_pagamento int, id_operador_ultima_acao int,
  id_operadores_cancelamento_baixa int, id_operadores_inclusao int, id_origem int, id_usuarios int,
  imprimir char(1), multa decimal(15,2), nome_relacionado varchar(255), nosso_numero varchar(255),
  nota_fiscal varchar(255), nova_data_vencimento date, numero varchar(255), numero_cheque int, parcela int,
  percentual_juros decimal(15,2), prorrogado char(1), serie varchar(255), situacao char(1), tipo char(1),
  tipo_multa char(1), valor_custo_bancario decimal(15,2), valor_desconto decimal(15,2),
  valor_documento decimal(15,2), valor_juros_atual decimal(15,2), valor_juros_pago decimal(15,2),
  valor_multa_pago decimal(15,2), valor_pago decimal(15,2), primary key (id_titulos)
);
create table if not exists criar_cnhsystem_db.turmas_alunos_tbl (
  id_turmas_alunos int not null auto_increment, data_sincronizacao datetime, id_clientes int, id_turmas int,
  primary key (id_turmas_alunos)
);
create table if not exists criar_cnhsystem_db.turmas_tbl (
  id_turmas int not null auto_increment, data_fim date, data_hora_exclusao datetime, data_ini date,
  data_sincronizacao datetime, descricao varchar(255), id_servicos int, id_usuarios int, primary key (id_turmas)
);
create table if not exists criar_cnhsystem_db.ultimas_alteracoes_tabelas_tbl (
  id_ultimas_alteracoes_tabelas int not null auto_increment, data_hora_alteracao datetime,
  data_sincronizacao datetime, id_operador int, origem varchar(255), processado char(1), tabela varchar(255),
  primary key (id_ultimas_alteracoes_tabelas)
);
create table if not exists criar_cnhsystem_db.veiculos_abastecimentos_tbl (
  id_veiculos_abastecimentos int not null auto_increment, data date, data_sincronizacao datetime, id_agentes int,
  id_veiculos int, id_veiculos_combustiveis int, km_abastecimento int, quantidade_litros decimal(15,2),
  valor decimal(15,2), valor_litro decimal(15,2), primary key (id_veiculos_abastecimentos)
);
create table if not exists criar_cnhsystem_db.veiculos_cambios_tbl (
  id_veiculos_cambios int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  regulamentado char(1), primary key (id_veiculos_cambios)
);
create table if not exists criar_cnhsystem_db.veiculos_combustiveis_tbl (
  id_veiculos_combustiveis int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  primary key (id_veiculos_combustiveis)
);
create table if not exists criar_cnhsystem_db.veiculos_cores_tbl (
  id_veiculos_cores int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  primary key (id_veiculos_cores)
);
create table if not exists criar_cnhsystem_db.veiculos_documentacao_tbl (
  id_veiculos_documentacao int not null auto_increment, ano_vigencia int, data_sincronizacao datetime,
  id_agentes int, id_veiculos int, tipo int, valor decimal(15,2), vencimento datetime,
  primary key (id_veiculos_documentacao)
);
create table if not exists criar_cnhsystem_db.veiculos_fabricantes_tbl (
  id_veiculos_fabricantes int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  primary key (id_veiculos_fabricantes)
);
create table if not exists criar_cnhsystem_db.veiculos_manutencoes_itens_tbl (
  id_veiculos_manutencoes_itens int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  regulamentado char(1), primary key (id_veiculos_manutencoes_itens)
);
create table if not exists criar_cnhsystem_db.veiculos_manutencoes_tbl (
  id_veiculos_manutencoes int not null auto_increment, data_aviso datetime, data_cadastro datetime,
  data_manutencao datetime, data_realizacao datetime, data_sincronizacao datetime, descricao varchar(255),
  id_agentes int, id_veiculos int, id_veiculos_manutxitens int, km_aferido int, km_atual int, km_manutencao int,
  periodo_realizacao decimal(15,2), periodo_tipo int, valor decimal(15,2), veiculos_manutencoes_tipo int,
  primary key (id_veiculos_manutencoes)
);
create table if not exists criar_cnhsystem_db.veiculos_manutxitens_tbl (
  id_veiculos_manutxitens int not null auto_increment, data_sincronizacao datetime, id_veiculos_manutencoes int,
  id_veiculos_manutencoes_itens int, primary key (id_veiculos_manutxitens)
);
create table if not exists criar_cnhsystem_db.veiculos_modelos_tbl (
  id_veiculos_modelos int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  id_veiculos_fabricantes int, id_veiculos_grupos int, id_veiculos_segmentos int, id_veiculos_subsegmentos int,
  regulamentado char(1), primary key (id_veiculos_modelos)
);
create table if not exists criar_cnhsystem_db.veiculos_opcionais_cadastro_tbl (
  id_veiculos_opcionais_cadastro int not null auto_increment, data_sincronizacao datetime,
  descricao varchar(255), primary key (id_veiculos_opcionais_cadastro)
);
create table if not exists criar_cnhsystem_db.veiculos_opcionais_tbl (
  id_veiculos_opcionais int not null auto_increment, data_sincronizacao datetime, id_veiculos int,
  id_veiculos_opcionais_cadastro int, primary key (id_veiculos_opcionais)
);
create table if not exists criar_cnhsystem_db.veiculos_segmentos_tbl (
  id_veiculos_segmentos int not null auto_increment, data_sincronizacao datetime, descricao varchar(255),
  primary key (id_veiculos_segmentos)
);
create table if not exists criar_cnhsystem_db.veiculos_tbl (
  id_veiculos int not null auto_increment, ano_fabricacao int, ano_modelo int, categoria varchar(255),
  chassi varchar(255), cilindrada decimal(15,2), data_hora_exclusao datetime, data_sincronizacao datetime,
  id_usuarios int, id_veiculos_cambios int, id_veiculos_combustiveis int, id_veiculos_cores int,
  id_veiculos_modelos int, inativo varchar(255), num_portas int, numero_cilindros int, numero_motor varchar(255),
  observacoes varchar(255), placa varchar(255), potencia decimal(15,2), procedencia int, renavam varchar(255),
  simulador varchar(255), primary key (id_veiculos)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.vw_rel_agenda_mapa_pratico (
  cliente varchar(255), data datetime, hora_fim varchar(255), hora_inicio varchar(255), id_clientes int,
  id_colaboradores int, id_mapas_aulas_pratico int, id_veiculo int, instrutor varchar(255), placa varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.vw_rel_alunos (
  categoria_pretendida varchar(255), cnh_categoria varchar(255), cod_usuario int, data_hora_inclusao datetime,
  descricao varchar(255), id_servicos int, nascimento date, nome varchar(255), sit_documentos varchar(255),
  sit_pagamento varchar(255), situacao varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.vw_rel_alunos_aprovados (
  categoria_pretendida varchar(255), cnh_categoria varchar(255), data_realizacao_exame datetime,
  descricao varchar(255), id_clientes int, id_itens int, id_servicos int, id_usuarios int, nome varchar(255),
  numero varchar(255)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.vw_rel_aulas_teoricas_andamento (
  desc_disciplinas varchar(255), desc_sala varchar(255), id_disciplinas int, id_salas int, id_usuarios int,
  nome varchar(255), qtd_alunos int
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.vw_rel_aulas_teoricas_sala (
  data_hora_abertura datetime, data_hora_fechamento datetime, desc_disciplinas varchar(255),
  desc_sala varchar(255), id_disciplinas int, id_salas int, id_usuarios int, nome varchar(255), qtd_alunos int
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.vw_rel_orcamentos_enviados_impressos (
  contato varchar(255), cpf varchar(255), data_criacao_orcamento datetime, data_efetivacao_processo datetime,
  data_orcamento datetime, data_validade datetime, id_clientes int, id_orcamentos int, id_servicos int,
  id_usuarios int, nome varchar(255), valor decimal(15,2)
);
-- plain table (report view, no single table to mirror)
create table if not exists criar_cnhsystem_db.vw_rel_ppd_venc (
  cnh_categoria varchar(255), cod_usuarios int, descricao varchar(255), exame_medico varchar(255),
  exame_pratico varchar(255), exame_teorico varchar(255), id_processos int, id_servico int, nome varchar(255),
  telefone varchar(255), vencimento_ppd datetime
);
create table if not exists criar_cnhsystem_db.relatorio_dinamico_tot_tbl (
  id_relatorio_dinamico_tot int not null auto_increment, campo varchar(255), data_sincronizacao datetime,
  descricao varchar(255), id_relatorio_dinamico int, operacao varchar(255), posicao_relatorio varchar(255),
  primary key (id_relatorio_dinamico_tot)
);
create table if not exists criar_cnhsystem_db.processos_exclusoes_log_tbl (
  id int not null auto_increment, condicao varchar(1000), data_hora_operacao datetime, id_operadores int,
  id_processos int, id_registro int, operacao varchar(50), tabela varchar(64), primary key (id)
);
create table if not exists criar_cnhsystem_db.titulos_exclusoes_log_tbl (
  id int not null auto_increment, condicao varchar(1000), data_hora_operacao datetime, id_operadores int,
  id_registro int, id_titulos int, operacao varchar(50), tabela varchar(64), primary key (id)
);

-- ---------------------------------------------------------------------------
-- criar_cnhsystem_db views over the criar_db base tables (read unqualified by the code).
-- ---------------------------------------------------------------------------
create or replace view criar_cnhsystem_db.sistemas_vw as
  select * from criar_db.sistemas_tbl;

create or replace view criar_cnhsystem_db.municipios_vw as
  select * from criar_db.municipios_tbl;

-- dbCnhSystem.dbMunicipio.GetTableName() names municipios_tbl unqualified (search/navigation).
create or replace view criar_cnhsystem_db.municipios_tbl as
  select * from criar_db.municipios_tbl;

create or replace view criar_cnhsystem_db.usuarios_vw as
  select * from criar_db.usuarios_tbl;

-- qtd_opers: operators in the profile (frmPerfisAcessosNew grid).
create or replace view criar_cnhsystem_db.grupos_operadores_vw as
  select g.*,
         (select count(*) from criar_db.operadores_tbl o
           where o.id_grupos_operadores = g.id_grupos_operadores and o.data_hora_exclusao is null) as qtd_opers
    from criar_db.grupos_operadores_tbl g;

-- Login compares usuario_formatado with 'usuario@dominio' (dominio without '@').
create or replace view criar_cnhsystem_db.operadores_vw as
  select o.*,
         concat(trim(o.usuario), '@', replace(trim(coalesce(u.dominio, '')), '@', '')) as usuario_formatado,
         o.inscricao as inscricao_formatada,
         case o.desenvolvedor when 'S' then 'Sim' else 'Não' end as desenvolvedor_formatado,
         g.descricao as perfil
    from criar_db.operadores_tbl o
    left join criar_db.usuarios_tbl u on u.id_usuarios = o.id_usuarios
    left join criar_db.grupos_operadores_tbl g on g.id_grupos_operadores = o.id_grupos_operadores;

-- Operator report (dbOperadores.dbdsGetOperadores).
create or replace view criar_cnhsystem_db.vw_rel_operadores as
  select * from criar_cnhsystem_db.operadores_vw;

create or replace view criar_cnhsystem_db.menu_sistemas_vw as
  select * from criar_db.menu_sistemas_tbl;

create or replace view criar_cnhsystem_db.menu_acessos_vw as
  select * from criar_db.menu_acessos_tbl;

-- The operators' part of menu_acessos under the names dbMenuItem reads.
create or replace view criar_cnhsystem_db.operadores_acessos_vw as
  select id_pk as id_operadores_acessos,
         id_proprietario as id_operadores,
         id_pai as id_operadores_acessos_pai,
         id_menu_sistemas, incluir, alterar, excluir, imprimir, tela_inicial, ordem,
         data_ultima_alteracao, data_sincronizacao
    from criar_db.menu_acessos_tbl
   where tipo = 'O';

create or replace view criar_cnhsystem_db.menu_excessoes_vw as
  select * from criar_db.menu_excessoes_tbl;

create or replace view criar_cnhsystem_db.menu_excessoes_estados_vw as
  select * from criar_db.menu_excessoes_estados_tbl;

create or replace view criar_cnhsystem_db.menu_perm_especial_vw as
  select * from criar_db.menu_perm_especial_tbl;

-- ---------------------------------------------------------------------------
-- criar_cnhsystem_db views
-- ---------------------------------------------------------------------------
use criar_cnhsystem_db;

-- view over agentes_contatos_tbl, agentes_tbl
create or replace view criar_cnhsystem_db.agentes_vw as
select a.*, a.cnpj_cpf as cpf_formatado,
  (select c.valor from agentes_contatos_tbl c where c.id_agentes = a.id_agentes and c.data_hora_exclusao is null
    order by c.principal desc, c.id_agentes_contatos limit 1) as contato_principal,
  a.razao_social as contato_razaosocial,
  case a.tipo_agente when 'C' then 'Aluno' when 'F' then 'Fornecedor' when 'Q' then 'CFC' else a.tipo_agente end as tipo_formatado
from agentes_tbl a;

-- view over agentes_vw
create or replace view criar_cnhsystem_db.agentes_c_vw as
select * from agentes_vw where tipo_agente = 'C';

-- view over agentes_vw
create or replace view criar_cnhsystem_db.agentes_fornec_vw as
select * from agentes_vw where tipo_agente = 'F';

-- view over agentes_vw
create or replace view criar_cnhsystem_db.agentes_pesq_vw as
select * from agentes_vw;

-- view over aulas_alunos_tbl, disciplinas_tbl, veiculos_tbl
create or replace view criar_cnhsystem_db.aulas_alunos_vw as
select aa.*, d.descricao, v.categoria, v.simulador from aulas_alunos_tbl aa
  left join disciplinas_tbl d on d.id_disciplinas = aa.id_disciplinas
  left join veiculos_tbl v on v.id_veiculos = aa.id_veiculos;

-- view over clientes_tbl
create or replace view criar_cnhsystem_db.cad_clientes_grid_vw as
select c.*, c.inscricao as cpf from clientes_tbl c;

-- view over colaboradores_tbl
create or replace view criar_cnhsystem_db.cad_instrutores_vw as
select * from colaboradores_tbl;

-- view over centro_custo_tbl
create or replace view criar_cnhsystem_db.centro_custo_vw as
select * from centro_custo_tbl;

-- view over clientes_tbl, processos_tbl
create or replace view criar_cnhsystem_db.clientes_com_contrato_grid_vw as
select c.*, c.inscricao as cpf from clientes_tbl c
 where exists (select 1 from processos_tbl p where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null);

-- view over clientes_tbl, processos_tbl
create or replace view criar_cnhsystem_db.clientes_com_processos_grid_vw as
select c.*, c.inscricao as cpf from clientes_tbl c
 where exists (select 1 from processos_tbl p where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null);

-- view over clientes_tbl, processos_tbl
create or replace view criar_cnhsystem_db.clientes_inf_contratos_aulas_vw as
select c.*,
  (select count(*) from processos_tbl p where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null) as temprocesso,
  (select count(*) from processos_tbl p where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null) as temcontrato,
  (select count(*) from processos_tbl p where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null
      and p.tp_processo in ('T', 'TP')) as temcargateoricaaconcluir,
  (select count(*) from processos_tbl p where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null
      and p.tp_processo in ('P', 'TP')) as temcargapraticaaconcluir,
  (select max(p.data_processo) from processos_tbl p where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null) as data_ultimo_processo
from clientes_tbl c where c.data_hora_exclusao is null;

-- view over processos_artefatos_tbl
create or replace view criar_cnhsystem_db.codigo_artefatos_proximo_vw as
select cast(coalesce(max(cast(codigo as unsigned)), 0) + 1 as char) as codigo from processos_artefatos_tbl;

-- view over condicoes_pagamento_tbl
create or replace view criar_cnhsystem_db.condicoes_pagamento_vw as
select * from condicoes_pagamento_tbl;

-- view over bancos_tbl, contas_tbl
create or replace view criar_cnhsystem_db.contas_vw as
select c.*, b.nome as nome_banco from contas_tbl c left join bancos_tbl b on b.id_bancos = c.id_bancos;

-- view over despesas_fixas_tbl
create or replace view criar_cnhsystem_db.despesas_fixas_grid_vw as
select * from despesas_fixas_tbl;

-- view over disciplinas_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.disciplinas_grid_vw as
select d.*, s.descricao as servico from disciplinas_tbl d left join servicos_tbl s on s.id_servicos = d.id_servicos;

-- view over disciplinas_new_tbl
create or replace view criar_cnhsystem_db.disciplinas_new_grid_vw as
select * from disciplinas_new_tbl;

-- view over criar_db.municipios_tbl, exames_local_tbl
create or replace view criar_cnhsystem_db.exames_local_vw as
select l.*, m.municipio from exames_local_tbl l left join criar_db.municipios_tbl m on m.id_municipios = l.id_municipios_local;

-- view over exames_tbl
create or replace view criar_cnhsystem_db.exames_vw as
select e.*, l.descricao as local_exame, m.municipio from exames_tbl e
  left join exames_local_tbl l on l.id_exames_local = e.id_locais_exames
  left join criar_db.municipios_tbl m on m.id_municipios = e.id_municipios_locais_exames;

-- view over feriados_tbl
create or replace view criar_cnhsystem_db.feriados_vw as
select * from feriados_tbl;

-- view over formas_pagamento_tbl
create or replace view criar_cnhsystem_db.formas_pagamento_vw as
select * from formas_pagamento_tbl;

-- view over funcoes_tbl
create or replace view criar_cnhsystem_db.funcoes_vw as
select * from funcoes_tbl;

-- view over itens_tbl, tipos_itens_tbl
create or replace view criar_cnhsystem_db.itens_resumo_vw as
select i.*, t.descricao as tp_item from itens_tbl i left join tipos_itens_tbl t on t.id_tipos_itens = i.id_tipos_itens;

-- view over agentes_tbl, titulos_baixa_tbl, titulos_tbl
create or replace view criar_cnhsystem_db.lista_titulo_vw as
select t.*, a.nome as nome_agente,
  case t.tipo when 'R' then 'Receber' else 'Pagar' end as tipo_titulo,
  t.tipo as tipo_titulo_filtro, t.situacao as situacao_filtro,
  (select max(b.data) from titulos_baixa_tbl b where b.id_titulos = t.id_titulos) as data_baixa,
  (select max(b.id_locais_baixa) from titulos_baixa_tbl b where b.id_titulos = t.id_titulos) as id_locais_baixas
from titulos_tbl t left join agentes_tbl a on a.id_agentes = t.id_agentes;

-- view over clientes_tbl, processos_certificados_tbl, processos_complementares_tbl, processos_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.livro_ata_vw as
select p.id_processos, p.id_usuarios, p.id_clientes, p.id_servicos, p.tp_processo, p.situacao,
  c.nome as nome_cliente, c.inscricao as cpf, s.descricao as descricao_serv,
  pc.categoria_pretendida, cert.numero, cert.numero as numero_certificado,
  case p.situacao when 'P' then 'Pendente' when 'D' then 'Cancelado' when 'N' then 'Não iniciado' when 'I' then 'Iniciado' else 'Concluído' end as situacaoprocessoformatada,
  case p.tp_processo when 'P' then 'Prático' when 'T' then 'Teórico' when 'TP' then 'Teórico/Prático' else p.tp_processo end as tp_proc_formatado
from processos_tbl p
  left join clientes_tbl c on c.id_clientes = p.id_clientes
  left join servicos_tbl s on s.id_servicos = p.id_servicos
  left join processos_complementares_tbl pc on pc.id_processos = p.id_processos
  inner join processos_certificados_tbl cert on cert.id_processos = p.id_processos
where p.data_hora_exclusao is null;

-- view over locais_baixa_tbl
create or replace view criar_cnhsystem_db.locais_baixa_vw as
select * from locais_baixa_tbl;

-- view over mala_direta_tbl
create or replace view criar_cnhsystem_db.mala_direta_vw as
select * from mala_direta_tbl;

-- view over colaboradores_tbl, disciplinas_tbl, mapas_alunos_tbl, mapas_aulas_tbl, mapas_tbl
create or replace view criar_cnhsystem_db.mapas_aulas_completos_com_alunos_vw as
select ma.data as data_map, ma.data_hora_exclusao as data_hora_exclusao_map,
  ma.data_sincronizacao as data_sincronizacao_map, ma.descricao as descricao_map,
  ma.hora_fim as hora_fim_map, ma.hora_inicio as hora_inicio_map,
  ma.id_colaboradores_instrutor as id_colaboradores_instrutor_map,
  ma.id_disciplinas as id_disciplinas_map, ma.id_mapas as id_mapas_map,
  ma.id_mapas_aulas as id_mapas_aulas_map, ma.id_usuarios as id_usuarios_map,
  ma.id_veiculos as id_veiculos_map, ma.indice as indice_map, ma.placa as placa_map,
  ma.qtd_aulas as qtd_aulas_map,
  col.apelido as apelido_col, col.bairro as bairro_col, col.biometria as biometria_col,
  col.celular as celular_col, col.cep as cep_col, col.cnh as cnh_col,
  col.cnh_categoria as cnh_categoria_col, col.cnh_vencimento as cnh_vencimento_col,
  col.complemento as complemento_col, col.ctps as ctps_col, col.ctps_serie as ctps_serie_col,
  col.data_admissao as data_admissao_col, col.data_hora_exclusao as data_hora_exclusao_col,
  col.data_hora_inclusao as data_hora_inclusao_col, col.data_rescisao as data_rescisao_col,
  col.data_sincronizacao as data_sincronizacao_col, col.endereco as endereco_col, col.foto as foto_col,
  col.id_colaboradores as id_colaboradores_col, col.id_funcoes as id_funcoes_col,
  col.id_municipios as id_municipios_col, col.id_operadores as id_operadores_col,
  col.id_operadores_inclusao as id_operadores_inclusao_col, col.id_usuarios as id_usuarios_col,
  col.inscricao as inscricao_col, col.nome as nome_col, col.numero as numero_col,
  col.observacoes as observacoes_col, col.pis as pis_col, col.registro as registro_col,
  col.registro_instrutor as registro_instrutor_col,
  col.registro_instrutor_vencimento as registro_instrutor_vencimento_col,
  col.regulamentado as regulamentado_col, col.situacao as situacao_col, col.telefone as telefone_col,
  col.uf as uf_col,
  disc.carga_horaria as carga_horaria_disc, disc.data_sincronizacao as data_sincronizacao_disc,
  disc.descricao as descricao_disc, disc.descricao_regulamentada as descricao_regulamentada_disc,
  disc.id_disciplinas as id_disciplinas_disc, disc.id_disciplinas_new as id_disciplinas_new_disc,
  disc.id_servicos as id_servicos_disc, disc.regulamentado as regulamentado_disc,
  sdisc.descricao as servico_disc,
  m.id_salas, al.*
from mapas_aulas_tbl ma
  left join mapas_tbl m on m.id_mapas = ma.id_mapas
  left join colaboradores_tbl col on col.id_colaboradores = ma.id_colaboradores_instrutor
  left join disciplinas_tbl disc on disc.id_disciplinas = ma.id_disciplinas
  left join servicos_tbl sdisc on sdisc.id_servicos = disc.id_servicos
  left join mapas_alunos_tbl al on al.id_mapas_aulas = ma.id_mapas_aulas and al.data_hora_exclusao is null
where ma.data_hora_exclusao is null;

-- view over colaboradores_tbl, mapas_alunos_pratico_tbl, mapas_aulas_pratico_tbl, veiculos_tbl
create or replace view criar_cnhsystem_db.mapas_aulas_pratico_completos_com_alunos_vw as
select ma.data as data_map, ma.data_hora_exclusao as data_hora_exclusao_map,
  ma.data_sincronizacao as data_sincronizacao_map, ma.descricao as descricao_map,
  ma.hora_fim as hora_fim_map, ma.hora_inicio as hora_inicio_map,
  ma.id_colaboradores_instrutor as id_colaboradores_instrutor_map,
  ma.id_mapas_aulas as id_mapas_aulas_map, ma.id_mapas_aulas_pratico as id_mapas_aulas_pratico_map,
  ma.id_mapas_pratico as id_mapas_pratico_map, ma.id_usuarios as id_usuarios_map,
  ma.id_veiculos as id_veiculos_map, ma.indice as indice_map, ma.placa as placa_map,
  ma.qtd_aulas as qtd_aulas_map,
  col.apelido as apelido_col, col.bairro as bairro_col, col.biometria as biometria_col,
  col.celular as celular_col, col.cep as cep_col, col.cnh as cnh_col,
  col.cnh_categoria as cnh_categoria_col, col.cnh_vencimento as cnh_vencimento_col,
  col.complemento as complemento_col, col.ctps as ctps_col, col.ctps_serie as ctps_serie_col,
  col.data_admissao as data_admissao_col, col.data_hora_exclusao as data_hora_exclusao_col,
  col.data_hora_inclusao as data_hora_inclusao_col, col.data_rescisao as data_rescisao_col,
  col.data_sincronizacao as data_sincronizacao_col, col.endereco as endereco_col, col.foto as foto_col,
  col.id_colaboradores as id_colaboradores_col, col.id_funcoes as id_funcoes_col,
  col.id_municipios as id_municipios_col, col.id_operadores as id_operadores_col,
  col.id_operadores_inclusao as id_operadores_inclusao_col, col.id_usuarios as id_usuarios_col,
  col.inscricao as inscricao_col, col.nome as nome_col, col.numero as numero_col,
  col.observacoes as observacoes_col, col.pis as pis_col, col.registro as registro_col,
  col.registro_instrutor as registro_instrutor_col,
  col.registro_instrutor_vencimento as registro_instrutor_vencimento_col,
  col.regulamentado as regulamentado_col, col.situacao as situacao_col, col.telefone as telefone_col,
  col.uf as uf_col,
  veic.ano_fabricacao as ano_fabricacao_veic, veic.ano_modelo as ano_modelo_veic,
  veic.categoria as categoria_veic, veic.chassi as chassi_veic, veic.cilindrada as cilindrada_veic,
  veic.data_hora_exclusao as data_hora_exclusao_veic, veic.data_sincronizacao as data_sincronizacao_veic,
  veic.id_usuarios as id_usuarios_veic, veic.id_veiculos as id_veiculos_veic,
  veic.id_veiculos_cambios as id_veiculos_cambios_veic,
  veic.id_veiculos_combustiveis as id_veiculos_combustiveis_veic,
  veic.id_veiculos_cores as id_veiculos_cores_veic, veic.id_veiculos_modelos as id_veiculos_modelos_veic,
  veic.inativo as inativo_veic, veic.num_portas as num_portas_veic,
  veic.numero_cilindros as numero_cilindros_veic, veic.numero_motor as numero_motor_veic,
  veic.observacoes as observacoes_veic, veic.placa as placa_veic, veic.potencia as potencia_veic,
  veic.procedencia as procedencia_veic, veic.renavam as renavam_veic, veic.simulador as simulador_veic,
  al.*
from mapas_aulas_pratico_tbl ma
  left join colaboradores_tbl col on col.id_colaboradores = ma.id_colaboradores_instrutor
  left join veiculos_tbl veic on veic.id_veiculos = ma.id_veiculos
  left join mapas_alunos_pratico_tbl al on al.id_mapas_aulas_pratico = ma.id_mapas_aulas_pratico
    and al.data_hora_exclusao is null
where ma.data_hora_exclusao is null;

-- view over clientes_tbl, criar_db.municipios_tbl, exames_local_tbl, exames_marcacao_tbl, exames_tbl
create or replace view criar_cnhsystem_db.marcacao_exames_vw as
select m.*, m.id_clientes as id_cliente, e.data_exame, e.tipo_exame, e.categoria,
  e.id_usuarios_inclusao as cod_usuarios, e.id_locais_exames as id_exames_local,
  e.id_municipios_locais_exames as id_municipios, c.nome, c.inscricao, mu.municipio as cidade, l.descricao as local
from exames_marcacao_tbl m
  join exames_tbl e on e.id_exames = m.id_exames
  left join clientes_tbl c on c.id_clientes = m.id_clientes
  left join criar_db.municipios_tbl mu on mu.id_municipios = e.id_municipios_locais_exames
  left join exames_local_tbl l on l.id_exames_local = e.id_locais_exames;

-- view over modelo_tbl
create or replace view criar_cnhsystem_db.modelo_vw as
select * from modelo_tbl;

-- view over entrega_orcamentos_tbl, orcamentos_tbl
create or replace view criar_cnhsystem_db.orcamentos_grid_vw as
select o.*, o.data_validade as validade,
  (select max(e.data_hora_entrega) from entrega_orcamentos_tbl e where e.id_orcamentos = o.id_orcamentos) as data_email
from orcamentos_tbl o;

-- view over orcamentos_modelos_tbl
create or replace view criar_cnhsystem_db.orcamentos_padrao_grid_vw as
select m.*, m.id_orcamentos_modelos as id_orcamentos from orcamentos_modelos_tbl m;

-- view over parametros_tbl
create or replace view criar_cnhsystem_db.parametros_vw as
select p.*, case p.regulamentado when 'S' then 'Sim' else 'Não' end as regulamentado_formatado from parametros_tbl p;

-- view over condicoes_pagamento_tbl, formas_pagamento_tbl, processos_itens_agrupamento_tbl
create or replace view criar_cnhsystem_db.processos_itens_agrupamento_vw as
select a.*, c.descricao as descricao_cond, f.descricao as descricao_forma from processos_itens_agrupamento_tbl a
  left join condicoes_pagamento_tbl c on c.id_condicoes_pagamento = a.id_condicao_pagamento
  left join formas_pagamento_tbl f on f.id_formas_pagamento = a.id_forma_pagamento;

-- view over criar_db.operadores_tbl, processos_exclusoes_log_tbl, processos_tbl
create or replace view criar_cnhsystem_db.processos_log_vw as
select l.id, p.id_usuarios, l.id_processos, l.id_operadores, p.numero_processo, l.data_hora_operacao,
  concat(l.operacao, ' - ', l.tabela) as operacao, o.nome as nome_operador
from processos_exclusoes_log_tbl l
  left join processos_tbl p on p.id_processos = l.id_processos
  left join criar_db.operadores_tbl o on o.id_operadores = l.id_operadores;

-- view over processos_taxas_tbl
create or replace view criar_cnhsystem_db.processos_taxas_vw as
select * from processos_taxas_tbl;

-- view over agentes_vw
create or replace view criar_cnhsystem_db.rel_agentes_vw as
select * from agentes_vw;

-- view over bancos_tbl
create or replace view criar_cnhsystem_db.rel_bancos_vw as
select * from bancos_tbl;

-- view over centro_custo_tbl
create or replace view criar_cnhsystem_db.rel_centros_custo_vw as
select * from centro_custo_tbl;

-- view over clientes_tbl
create or replace view criar_cnhsystem_db.rel_clientes_vw as
select * from clientes_tbl;

-- view over contas_tbl
create or replace view criar_cnhsystem_db.rel_contas_vw as
select * from contas_tbl;

-- view over veiculos_manutencoes_tbl, veiculos_tbl
create or replace view criar_cnhsystem_db.rel_gasto_veiculos_vw as
select m.*, m.valor as valor_formatado, v.id_usuarios, v.id_usuarios as cod_usuario, v.placa,
  v.placa as veiculo, m.veiculos_manutencoes_tipo as tipo, m.descricao as descricao_manutencao
from veiculos_manutencoes_tbl m join veiculos_tbl v on v.id_veiculos = m.id_veiculos;

-- view over locais_baixa_tbl
create or replace view criar_cnhsystem_db.rel_locais_baixa_vw as
select * from locais_baixa_tbl;

-- view over veiculos_manutencoes_tbl, veiculos_tbl
create or replace view criar_cnhsystem_db.rel_manut_veiculos_vw as
select m.*, m.valor as valor_formatado, v.id_usuarios, v.id_usuarios as cod_usuario, v.placa,
  v.placa as veiculo, m.veiculos_manutencoes_tipo as tipo, m.descricao as descricao_manutencao
from veiculos_manutencoes_tbl m join veiculos_tbl v on v.id_veiculos = m.id_veiculos;

-- view over clientes_tbl, processos_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.rel_vendas_processos_grid_vw as
select p.*, p.id_usuarios as cod_usuarios, c.nome, s.descricao as descricao_servico
from processos_tbl p
  left join clientes_tbl c on c.id_clientes = p.id_clientes
  left join servicos_tbl s on s.id_servicos = p.id_servicos
where p.data_hora_exclusao is null;

-- view over relatorio_dinamico_campos_tbl
create or replace view criar_cnhsystem_db.relatorio_dinamico_campos_vw as
select * from relatorio_dinamico_campos_tbl;

-- view over relatorio_dinamico_campos_tbl, relatorio_dinamico_filtros_tbl, relatorio_dinamico_tbl, relatorio_dinamico_tot_tbl
create or replace view criar_cnhsystem_db.relatorio_dinamico_completo_vw as
select r.*, c.id_relatorio_dinamico_campos, c.campo, c.tipo_campo, c.largura, c.ordem, c.descricao,
  f.id_relatorio_dinamico_filtros, f.campo as campo_filtro, f.descricao as descricao_filtro,
  f.tipo_campo as tipo_campo_filtro, f.tipo_filtro as tipo_filtro_filtro, f.valor_fixo as valor_fixo_filtro,
  f.pesquisa as pesquisa_filtro, f.ordem as ordem_filtro,
  t.id_relatorio_dinamico_tot, t.campo as campo_tot, t.operacao as operacao_tot, t.descricao as descricao_tot,
  t.posicao_relatorio as posicao_relatorio_tot
from relatorio_dinamico_tbl r
  left join relatorio_dinamico_campos_tbl c on c.id_relatorio_dinamico = r.id_relatorio_dinamico
  left join relatorio_dinamico_filtros_tbl f on f.id_relatorio_dinamico = r.id_relatorio_dinamico
  left join relatorio_dinamico_tot_tbl t on t.id_relatorio_dinamico = r.id_relatorio_dinamico;

-- view over relatorio_dinamico_filtros_tbl
create or replace view criar_cnhsystem_db.relatorio_dinamico_filtros_vw as
select * from relatorio_dinamico_filtros_tbl;

-- view over relatorio_dinamico_tot_tbl
create or replace view criar_cnhsystem_db.relatorio_dinamico_tot_vw as
select * from relatorio_dinamico_tot_tbl;

-- view over relatorio_dinamico_tbl
create or replace view criar_cnhsystem_db.relatorio_dinamico_vw as
select * from relatorio_dinamico_tbl;

-- view over servicos_tbl
create or replace view criar_cnhsystem_db.servicos_vw as
select * from servicos_tbl;

-- view over sms_tbl
create or replace view criar_cnhsystem_db.sms_vw as
select * from sms_tbl;

-- view over tipos_documentos_tbl
create or replace view criar_cnhsystem_db.tipos_documentos_vw as
select * from tipos_documentos_tbl;

-- view over tipos_itens_tbl
create or replace view criar_cnhsystem_db.tipos_itens_vw as
select t.*, t.regulamentado as reg_nao_formatado from tipos_itens_tbl t;

-- view over agentes_tbl, titulos_baixa_tbl, titulos_tbl
create or replace view criar_cnhsystem_db.titulos_grid_vw as
select t.*, a.nome, a.cnpj_cpf,
  case t.tipo when 'R' then 'Receber' else 'Pagar' end as tipo_exib,
  t.tipo as tipo_titulo_filtro, t.situacao as situacao_filtro,
  (select max(b.data) from titulos_baixa_tbl b where b.id_titulos = t.id_titulos) as data_baixa,
  (select max(b.id_locais_baixa) from titulos_baixa_tbl b where b.id_titulos = t.id_titulos) as id_locais_baixas
from titulos_tbl t left join agentes_tbl a on a.id_agentes = t.id_agentes;

-- view over criar_db.operadores_tbl, titulos_exclusoes_log_tbl, titulos_tbl
create or replace view criar_cnhsystem_db.titulos_log_vw as
select l.id, t.id_usuarios, l.id_titulos, l.id_operadores, t.numero, l.data_hora_operacao,
  concat(l.operacao, ' - ', l.tabela) as operacao, o.nome as nome_operador
from titulos_exclusoes_log_tbl l
  left join titulos_tbl t on t.id_titulos = l.id_titulos
  left join criar_db.operadores_tbl o on o.id_operadores = l.id_operadores;

-- view over turmas_tbl
create or replace view criar_cnhsystem_db.turmas_vw as
select * from turmas_tbl;

-- view over veiculos_fabricantes_tbl, veiculos_modelos_tbl, veiculos_tbl
create or replace view criar_cnhsystem_db.veiculos_vw as
select v.*, f.descricao as marca, m.descricao as modelo from veiculos_tbl v
  left join veiculos_modelos_tbl m on m.id_veiculos_modelos = v.id_veiculos_modelos
  left join veiculos_fabricantes_tbl f on f.id_veiculos_fabricantes = m.id_veiculos_fabricantes;

-- view over aulas_alunos_tbl, disciplinas_tbl, processos_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.vi_andamento_disciplinas as
select d.*, s.descricao as servico, p.id_processos,
  (select count(*) from aulas_alunos_tbl a where a.id_processos = p.id_processos and a.id_disciplinas = d.id_disciplinas
    and a.data_hora_fechamento is not null and a.data_hora_exclusao is null) as carga_horaria_concluida
from processos_tbl p
  join disciplinas_tbl d on d.id_servicos = p.id_servicos
  left join servicos_tbl s on s.id_servicos = p.id_servicos;

-- view over aula_avulsa_tbl
create or replace view criar_cnhsystem_db.vi_aulas_avulsas as
select * from aula_avulsa_tbl;

-- view over mapas_tbl
create or replace view criar_cnhsystem_db.vi_mapas_salas as
select * from mapas_tbl;

-- view over mapas_pratico_tbl
create or replace view criar_cnhsystem_db.vi_mapas_veiculos as
select * from mapas_pratico_tbl;

-- view over motivos_cancelamento_tbl
create or replace view criar_cnhsystem_db.vi_motivos_cancelamentos as
select * from motivos_cancelamento_tbl;

-- view over pacotes_tbl
create or replace view criar_cnhsystem_db.vi_pacotes_servicos as
select * from pacotes_tbl;

-- view over clientes_tbl, processos_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.vi_processos as
select p.*, c.nome, c.inscricao as cpf_formatado, s.descricao as servico,
  case p.situacao when 'P' then 'Pendente' when 'D' then 'Cancelado' when 'N' then 'Não iniciado' when 'I' then 'Iniciado' else 'Concluído' end as sit_formatada,
  case p.tp_processo when 'P' then 'Prático' when 'T' then 'Teórico' when 'TP' then 'Teórico/Prático' else p.tp_processo end as tp_processo_formatado,
  cast(null as signed) as id_itens
from processos_tbl p
  left join clientes_tbl c on c.id_clientes = p.id_clientes
  left join servicos_tbl s on s.id_servicos = p.id_servicos;

-- view over colaboradores_tbl, ordem_servicos_tbl, veiculos_tbl
create or replace view criar_cnhsystem_db.vw_ordem_servicos as
select o.*, v.placa, col.nome as colaboradores_nome, o.situacao as situacao_descricao,
  case o.urgencia when 'A' then 'Alta' when 'M' then 'Média' when 'B' then 'Baixa' else o.urgencia end as urgencia_descricao
from ordem_servicos_tbl o
  left join veiculos_tbl v on v.id_veiculos = o.id_veiculos
  left join colaboradores_tbl col on col.id_colaboradores = o.id_colaboradores;

-- view over clientes_tbl, processos_certificados_tbl, processos_complementares_tbl, processos_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.vw_pesq_certificado as
select p.id_processos, p.id_usuarios, p.id_clientes, p.id_servicos, p.tp_processo, p.situacao,
  c.nome as nome_cliente, c.inscricao as cpf, s.descricao as descricao_serv,
  pc.categoria_pretendida, cert.numero, cert.numero as numero_certificado,
  case p.situacao when 'P' then 'Pendente' when 'D' then 'Cancelado' when 'N' then 'Não iniciado' when 'I' then 'Iniciado' else 'Concluído' end as situacaoprocessoformatada,
  case p.tp_processo when 'P' then 'Prático' when 'T' then 'Teórico' when 'TP' then 'Teórico/Prático' else p.tp_processo end as tp_proc_formatado
from processos_tbl p
  left join clientes_tbl c on c.id_clientes = p.id_clientes
  left join servicos_tbl s on s.id_servicos = p.id_servicos
  left join processos_complementares_tbl pc on pc.id_processos = p.id_processos
  inner join processos_certificados_tbl cert on cert.id_processos = p.id_processos
where p.data_hora_exclusao is null;

-- view over clientes_tbl, processos_certificados_tbl, processos_complementares_tbl, processos_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.vw_pesq_emissao_certificado as
select p.id_processos, p.id_usuarios, p.id_clientes, p.id_servicos, p.tp_processo, p.situacao,
  c.nome as nome_cliente, c.inscricao as cpf, s.descricao as descricao_serv,
  pc.categoria_pretendida, cert.numero, cert.numero as numero_certificado,
  case p.situacao when 'P' then 'Pendente' when 'D' then 'Cancelado' when 'N' then 'Não iniciado' when 'I' then 'Iniciado' else 'Concluído' end as situacaoprocessoformatada,
  case p.tp_processo when 'P' then 'Prático' when 'T' then 'Teórico' when 'TP' then 'Teórico/Prático' else p.tp_processo end as tp_proc_formatado
from processos_tbl p
  left join clientes_tbl c on c.id_clientes = p.id_clientes
  left join servicos_tbl s on s.id_servicos = p.id_servicos
  left join processos_complementares_tbl pc on pc.id_processos = p.id_processos
  left join processos_certificados_tbl cert on cert.id_processos = p.id_processos
where p.data_hora_exclusao is null;

-- view over clientes_tbl, processos_tbl, servicos_tbl
create or replace view criar_cnhsystem_db.vw_rel_processos as
select p.*, p.id_usuarios as cod_usuario, c.nome, c.cnh_categoria, s.descricao
from processos_tbl p
  left join clientes_tbl c on c.id_clientes = p.id_clientes
  left join servicos_tbl s on s.id_servicos = p.id_servicos;


-- ---------------------------------------------------------------------------
-- Routines the given code calls (dbBase procedures through MySqlCommand with
-- CommandType.StoredProcedure, "call prepared_delete_sp(...)", OExutor's
-- add_column_if_not_exists, and the functions used inside SELECTs). Each procedure
-- declares exactly the parameters its caller adds. write_*: id 0 (or an id that does
-- not exist yet) inserts, otherwise updates; the id is returned in vidretorno.
-- delete_*(.., data_exclusao): soft delete into data_hora_exclusao.
-- ---------------------------------------------------------------------------
use criar_cnhsystem_db;

delimiter $$

-- sistemas ------------------------------------------------------------------
create or replace procedure write_sistemas_sp(in vid_sistemas int, in vdescricao varchar(255),
  in vlogotipo longblob, in vicone_programa longblob, in vicone_janela longblob, in vicone_menu longblob,
  in vversao varchar(255), in vdata_hora_exclusao datetime, in vacao varchar(1), out vidretorno int)
begin
  if exists (select 1 from criar_db.sistemas_tbl where id_sistemas = vid_sistemas) then
    update criar_db.sistemas_tbl set descricao = vdescricao, logotipo = vlogotipo,
      icone_programa = vicone_programa, icone_janela = vicone_janela, icone_menu = vicone_menu,
      versao = vversao, data_ultima_alteracao = now()
     where id_sistemas = vid_sistemas;
    set vidretorno = vid_sistemas;
  else
    insert into criar_db.sistemas_tbl (id_sistemas, descricao, logotipo, icone_programa, icone_janela,
      icone_menu, versao, data_ultima_alteracao)
    values (nullif(vid_sistemas, 0), vdescricao, vlogotipo, vicone_programa, vicone_janela,
      vicone_menu, vversao, now());
    set vidretorno = if(vid_sistemas > 0, vid_sistemas, last_insert_id());
  end if;
end$$

create or replace procedure delete_sistemas_sp(in vid_sistemas int, in data_exclusao datetime)
begin
  update criar_db.sistemas_tbl set data_hora_exclusao = coalesce(data_exclusao, now()),
    data_ultima_alteracao = now() where id_sistemas = vid_sistemas;
end$$

create or replace procedure update_dt_sinc_sistemas_sp(in vid_sistemas int)
begin
  update criar_db.sistemas_tbl set data_sincronizacao = now() where id_sistemas = vid_sistemas;
end$$

-- municipios ----------------------------------------------------------------
create or replace procedure write_municipios_sp(in vid_municipios int, in vmunicipio varchar(255), in vuf varchar(2))
begin
  if exists (select 1 from criar_db.municipios_tbl where id_municipios = vid_municipios) then
    update criar_db.municipios_tbl set municipio = vmunicipio, uf = vuf, data_ultima_alteracao = now()
     where id_municipios = vid_municipios;
  else
    insert into criar_db.municipios_tbl (id_municipios, municipio, uf, data_ultima_alteracao)
    values (nullif(vid_municipios, 0), vmunicipio, vuf, now());
  end if;
end$$

create or replace procedure delete_municipios_sp(in vid_municipios int, in data_exclusao datetime)
begin
  delete from criar_db.municipios_tbl where id_municipios = vid_municipios;
end$$

create or replace procedure update_dt_sinc_municipios_sp(in vid_municipios int)
begin
  update criar_db.municipios_tbl set data_sincronizacao = now() where id_municipios = vid_municipios;
end$$

-- usuarios ------------------------------------------------------------------
create or replace procedure write_usuarios_sp(in vid_usuarios int, in vid_sistemas int, in vnome varchar(255),
  in vtipo_inscricao varchar(1), in vinscricao varchar(255), in vusuario varchar(255), in vsenha varchar(255),
  in vdominio varchar(255), in vdata_hora_exclusao datetime, in vacao varchar(1),
  in vdata_hora_sincronizacao datetime, in vimagem longblob, in vendereco varchar(255), in vnumero varchar(255),
  in vbairro varchar(255), in vcep varchar(255), in vuf varchar(255), in vtelefone varchar(255),
  in vid_municipios int, in vCodigoCFC varchar(255), in vCodigoFilial varchar(255),
  in vNumeroCredenciamento varchar(255), out vidretorno int)
begin
  if exists (select 1 from criar_db.usuarios_tbl where id_usuarios = vid_usuarios) then
    update criar_db.usuarios_tbl set id_sistemas = vid_sistemas, nome = vnome, tipo_inscricao = vtipo_inscricao,
      inscricao = vinscricao, usuario = vusuario, senha = vsenha, dominio = vdominio,
      data_sincronizacao = vdata_hora_sincronizacao, imagem = vimagem, endereco = vendereco, numero = vnumero,
      bairro = vbairro, cep = vcep, uf = vuf, telefone = vtelefone, id_municipios = vid_municipios,
      codigocfc = vCodigoCFC, filialcfc = vCodigoFilial, numerocredenciamento = vNumeroCredenciamento,
      data_ultima_alteracao = now()
     where id_usuarios = vid_usuarios;
    set vidretorno = vid_usuarios;
  else
    insert into criar_db.usuarios_tbl (id_usuarios, id_sistemas, nome, tipo_inscricao, inscricao, usuario, senha,
      dominio, data_sincronizacao, imagem, endereco, numero, bairro, cep, uf, telefone, id_municipios,
      codigocfc, filialcfc, numerocredenciamento, data_ultima_alteracao)
    values (nullif(vid_usuarios, 0), vid_sistemas, vnome, vtipo_inscricao, vinscricao, vusuario, vsenha,
      vdominio, vdata_hora_sincronizacao, vimagem, vendereco, vnumero, vbairro, vcep, vuf, vtelefone, vid_municipios,
      vCodigoCFC, vCodigoFilial, vNumeroCredenciamento, now());
    set vidretorno = if(vid_usuarios > 0, vid_usuarios, last_insert_id());
  end if;
end$$

create or replace procedure delete_usuarios_sp(in vid_usuarios int, in data_exclusao datetime)
begin
  update criar_db.usuarios_tbl set data_hora_exclusao = coalesce(data_exclusao, now()),
    data_ultima_alteracao = now() where id_usuarios = vid_usuarios;
end$$

create or replace procedure update_dt_sinc_usuarios_sp(in vid_usuarios int)
begin
  update criar_db.usuarios_tbl set data_sincronizacao = now() where id_usuarios = vid_usuarios;
end$$

-- grupos_operadores (access profiles) ----------------------------------------
create or replace procedure write_grupos_operadores_sp(in vid_grupos_operadores int, in vid_sistemas int,
  in vdescricao varchar(255), in vdesenvolvedor varchar(1), in vid_usuarios int, in vpadrao varchar(1),
  in vacao varchar(1), out vidretorno int)
begin
  if exists (select 1 from criar_db.grupos_operadores_tbl where id_grupos_operadores = vid_grupos_operadores) then
    update criar_db.grupos_operadores_tbl set id_sistemas = vid_sistemas, descricao = vdescricao,
      desenvolvedores = vdesenvolvedor, id_usuarios = vid_usuarios, padrao = vpadrao, data_ultima_alteracao = now()
     where id_grupos_operadores = vid_grupos_operadores;
    set vidretorno = vid_grupos_operadores;
  else
    insert into criar_db.grupos_operadores_tbl (id_grupos_operadores, id_sistemas, descricao, desenvolvedores,
      id_usuarios, padrao, data_inclusao, data_ultima_alteracao)
    values (nullif(vid_grupos_operadores, 0), vid_sistemas, vdescricao, vdesenvolvedor, vid_usuarios, vpadrao, now(), now());
    set vidretorno = if(vid_grupos_operadores > 0, vid_grupos_operadores, last_insert_id());
  end if;
end$$

create or replace procedure delete_grupos_operadores_sp(in vid_grupos_operadores int, in data_exclusao datetime)
begin
  update criar_db.grupos_operadores_tbl set data_hora_exclusao = coalesce(data_exclusao, now()),
    data_ultima_alteracao = now() where id_grupos_operadores = vid_grupos_operadores;
end$$

create or replace procedure update_dt_sinc_grupos_operadores_sp(in vid_grupos_operadores int)
begin
  update criar_db.grupos_operadores_tbl set data_sincronizacao = now()
   where id_grupos_operadores = vid_grupos_operadores;
end$$

-- operadores -----------------------------------------------------------------
create or replace procedure write_operadores_sp(in vid_operadores int, in vid_usuarios int, in vid_sistemas int,
  in vid_grupos_operadores int, in vnome varchar(255), in vinscricao varchar(255), in vtipo_inscricao varchar(1),
  in vusuario varchar(255), in vsenha varchar(255), in vfoto longblob, in vdesenvolvedor varchar(1),
  in vdata_hora_exclusao datetime, in vacao varchar(1), out vidretorno int)
begin
  if exists (select 1 from criar_db.operadores_tbl where id_operadores = vid_operadores) then
    update criar_db.operadores_tbl set id_usuarios = vid_usuarios, id_sistemas = vid_sistemas,
      id_grupos_operadores = vid_grupos_operadores, nome = vnome, inscricao = vinscricao,
      tipo_inscricao = vtipo_inscricao, usuario = vusuario, senha = vsenha, foto = vfoto,
      desenvolvedor = vdesenvolvedor, data_ultima_alteracao = now()
     where id_operadores = vid_operadores;
    set vidretorno = vid_operadores;
  else
    insert into criar_db.operadores_tbl (id_operadores, id_usuarios, id_sistemas, id_grupos_operadores, nome,
      inscricao, tipo_inscricao, usuario, senha, foto, desenvolvedor, data_ultima_alteracao)
    values (nullif(vid_operadores, 0), vid_usuarios, vid_sistemas, vid_grupos_operadores, vnome,
      vinscricao, vtipo_inscricao, vusuario, vsenha, vfoto, vdesenvolvedor, now());
    set vidretorno = if(vid_operadores > 0, vid_operadores, last_insert_id());
  end if;
end$$

create or replace procedure delete_operadores_sp(in vid_operadores int, in data_exclusao datetime)
begin
  update criar_db.operadores_tbl set data_hora_exclusao = coalesce(data_exclusao, now()),
    data_ultima_alteracao = now() where id_operadores = vid_operadores;
end$$

create or replace procedure update_dt_sinc_operadores_sp(in vid_operadores int)
begin
  update criar_db.operadores_tbl set data_sincronizacao = now() where id_operadores = vid_operadores;
end$$

create or replace procedure update_sincronizacao_operadores_sp(in vid_operadores int)
begin
  update criar_db.operadores_tbl set data_sincronizacao = now() where id_operadores = vid_operadores;
end$$

create or replace procedure envia_sinal_sp(in vid_operadores int)
begin
  update criar_db.operadores_tbl set logado = 'S', data_hora_ultimo_sinal = now()
   where id_operadores = vid_operadores;
end$$

create or replace procedure retira_logado_sp(in vid_operadores int)
begin
  update criar_db.operadores_tbl set logado = 'N' where id_operadores = vid_operadores;
end$$

-- Copies the profile's access rows (tipo 'P') to the operator (tipo 'O'), then points
-- each copied child at the copied parent of the same menu item.
create or replace procedure copia_permissoes_perfil_sp(in vid_operadores int, in vid_grupos_operadores int)
begin
  delete from criar_db.menu_acessos_tbl where tipo = 'O' and id_proprietario = vid_operadores;
  insert into criar_db.menu_acessos_tbl (tipo, id_menu_sistemas, id_proprietario, id_pai, incluir, alterar,
    excluir, imprimir, tela_inicial, ordem, data_ultima_alteracao)
  select 'O', id_menu_sistemas, vid_operadores, id_pai, incluir, alterar, excluir, imprimir, tela_inicial,
    ordem, now()
    from criar_db.menu_acessos_tbl
   where tipo = 'P' and id_proprietario = vid_grupos_operadores;
  update criar_db.menu_acessos_tbl n
    join criar_db.menu_acessos_tbl op on op.id_pk = n.id_pai and op.tipo = 'P'
    join criar_db.menu_acessos_tbl np on np.tipo = 'O' and np.id_proprietario = vid_operadores
                                     and np.id_menu_sistemas = op.id_menu_sistemas
     set n.id_pai = np.id_pk
   where n.tipo = 'O' and n.id_proprietario = vid_operadores;
end$$

-- menu_sistemas --------------------------------------------------------------
create or replace procedure write_menu_sistemas_sp(in vid_menu_sistemas int, in vid_sistemas int,
  in vid_menu_sistemas_pai int, in vdescricao varchar(255), in vnome_item varchar(255), in vfuncao varchar(255),
  in vtipo varchar(10), in vordem int, in vimagem longblob, in vparametro varchar(255), in vacao varchar(1),
  out vidretorno int)
begin
  if exists (select 1 from criar_db.menu_sistemas_tbl where id_menu_sistemas = vid_menu_sistemas) then
    update criar_db.menu_sistemas_tbl set id_sistemas = vid_sistemas, id_menu_sistemas_pai = vid_menu_sistemas_pai,
      descricao = vdescricao, nome_item = vnome_item, funcao = vfuncao, tipo = vtipo, ordem = vordem,
      imagem = vimagem, parametro = vparametro, data_ultima_alteracao = now()
     where id_menu_sistemas = vid_menu_sistemas;
    set vidretorno = vid_menu_sistemas;
  else
    insert into criar_db.menu_sistemas_tbl (id_menu_sistemas, id_sistemas, id_menu_sistemas_pai, descricao,
      nome_item, funcao, tipo, ordem, imagem, parametro, data_ultima_alteracao)
    values (nullif(vid_menu_sistemas, 0), vid_sistemas, vid_menu_sistemas_pai, vdescricao,
      vnome_item, vfuncao, vtipo, vordem, vimagem, vparametro, now());
    set vidretorno = if(vid_menu_sistemas > 0, vid_menu_sistemas, last_insert_id());
  end if;
end$$

create or replace procedure delete_menu_sistemas_sp(in vid_menu_sistemas int)
begin
  delete from criar_db.menu_sistemas_tbl where id_menu_sistemas = vid_menu_sistemas;
end$$

create or replace procedure update_dt_sinc_menu_sistemas_sp(in vid_menu_sistemas int)
begin
  update criar_db.menu_sistemas_tbl set data_sincronizacao = now() where id_menu_sistemas = vid_menu_sistemas;
end$$

-- menu_acessos (operators 'O' and profiles 'P') ------------------------------
create or replace procedure write_menu_acessos_sp(in vid_pk int, in vid_menu_sistemas int, in vid_proprietario int,
  in vid_pai int, in vincluir varchar(1), in valterar varchar(1), in vexcluir varchar(1), in vimprimir varchar(1),
  in vordem int, in vacao varchar(1), in tipo varchar(1), in vtela_inicial varchar(1), out vidretorno int)
begin
  if exists (select 1 from criar_db.menu_acessos_tbl a where a.id_pk = vid_pk) then
    update criar_db.menu_acessos_tbl a set a.id_menu_sistemas = vid_menu_sistemas, a.id_proprietario = vid_proprietario,
      a.id_pai = vid_pai, a.incluir = vincluir, a.alterar = valterar, a.excluir = vexcluir, a.imprimir = vimprimir,
      a.ordem = vordem, a.tipo = tipo, a.tela_inicial = vtela_inicial, a.data_ultima_alteracao = now()
     where a.id_pk = vid_pk;
    set vidretorno = vid_pk;
  else
    insert into criar_db.menu_acessos_tbl (id_pk, tipo, id_menu_sistemas, id_proprietario, id_pai, incluir,
      alterar, excluir, imprimir, tela_inicial, ordem, data_ultima_alteracao)
    values (nullif(vid_pk, 0), tipo, vid_menu_sistemas, vid_proprietario, vid_pai, vincluir,
      valterar, vexcluir, vimprimir, vtela_inicial, vordem, now());
    set vidretorno = if(vid_pk > 0, vid_pk, last_insert_id());
  end if;
end$$

create or replace procedure delete_menu_acessos_sp(in vid_pk int, in tipo varchar(1))
begin
  delete from criar_db.menu_acessos_tbl where id_pk = vid_pk and menu_acessos_tbl.tipo = tipo;
end$$

create or replace procedure delete_operadores_acessos_by_oper_sp(in vid_operador int)
begin
  delete from criar_db.menu_acessos_tbl where tipo = 'O' and id_proprietario = vid_operador;
end$$

create or replace procedure update_dt_sinc_operadores_acessos_sp(in vid_pk int)
begin
  update criar_db.menu_acessos_tbl set data_sincronizacao = now() where id_pk = vid_pk;
end$$

-- menu_excessoes / menu_excessoes_estados / menu_perm_especial ---------------
create or replace procedure write_menu_excessoes_sp(in vid_menu_excessoes int, in vid_menu int, out vidretorno int)
begin
  if exists (select 1 from criar_db.menu_excessoes_tbl where id_menu_excessoes = vid_menu_excessoes) then
    update criar_db.menu_excessoes_tbl set id_menu = vid_menu where id_menu_excessoes = vid_menu_excessoes;
    set vidretorno = vid_menu_excessoes;
  else
    insert into criar_db.menu_excessoes_tbl (id_menu_excessoes, id_menu) values (nullif(vid_menu_excessoes, 0), vid_menu);
    set vidretorno = if(vid_menu_excessoes > 0, vid_menu_excessoes, last_insert_id());
  end if;
end$$

create or replace procedure delete_menu_excessoes_sp(in vid_menu_excessoes int)
begin
  delete from criar_db.menu_excessoes_tbl where id_menu_excessoes = vid_menu_excessoes;
end$$

create or replace procedure write_menu_excessoes_estados_sp(in vid_menu_excessoes_estados int,
  in vid_menu_excessoes int, in vestado varchar(255), out vidretorno int)
begin
  if exists (select 1 from criar_db.menu_excessoes_estados_tbl where id_menu_excessoes_estados = vid_menu_excessoes_estados) then
    update criar_db.menu_excessoes_estados_tbl set id_menu_excessoes = vid_menu_excessoes, estado = vestado
     where id_menu_excessoes_estados = vid_menu_excessoes_estados;
    set vidretorno = vid_menu_excessoes_estados;
  else
    insert into criar_db.menu_excessoes_estados_tbl (id_menu_excessoes_estados, id_menu_excessoes, estado)
    values (nullif(vid_menu_excessoes_estados, 0), vid_menu_excessoes, vestado);
    set vidretorno = if(vid_menu_excessoes_estados > 0, vid_menu_excessoes_estados, last_insert_id());
  end if;
end$$

create or replace procedure delete_menu_excessoes_estados_sp(in vid_menu_excessoes_estados int)
begin
  delete from criar_db.menu_excessoes_estados_tbl where id_menu_excessoes_estados = vid_menu_excessoes_estados;
end$$

create or replace procedure write_menu_perm_especial_sp(in vid_menu_perm_especial int, in vchave varchar(255),
  in vAcessa varchar(1), in vid_menu_permissao int, in vacao varchar(1), out vidretorno int)
begin
  if exists (select 1 from criar_db.menu_perm_especial_tbl where id_menu_perm_especial = vid_menu_perm_especial) then
    update criar_db.menu_perm_especial_tbl set chave = vchave, acessa = vAcessa, id_menu_permissao = vid_menu_permissao,
      data_ultima_alteracao = now()
     where id_menu_perm_especial = vid_menu_perm_especial;
    set vidretorno = vid_menu_perm_especial;
  else
    insert into criar_db.menu_perm_especial_tbl (id_menu_perm_especial, chave, acessa, id_menu_permissao, data_ultima_alteracao)
    values (nullif(vid_menu_perm_especial, 0), vchave, vAcessa, vid_menu_permissao, now());
    set vidretorno = if(vid_menu_perm_especial > 0, vid_menu_perm_especial, last_insert_id());
  end if;
end$$

create or replace procedure delete_menu_perm_especial_sp(in vid_menu_perm_especial int)
begin
  delete from criar_db.menu_perm_especial_tbl where id_menu_perm_especial = vid_menu_perm_especial;
end$$

-- relatorio_dinamico (dynamic reports) ----------------------------------------
create or replace procedure write_relatorio_dinamico_sp(in vid_relatorio_dinamico int, in vnome varchar(255),
  in vvisao varchar(255), in vorientacao varchar(1), in vlogo_cabecalho varchar(1), in vdata_cabecalho varchar(1),
  in vnum_pag_cabecalho varchar(1), in vnome_rel_cabecalho varchar(1), in vnome_empresa_cabecalho varchar(1),
  in vnume_pag_pag varchar(1), in vdata_pag varchar(1), in vqtd_reg_pag varchar(1), in vtot_reg_rel varchar(1),
  in vid_operador_cadastro int, in vid_sistemas int, in vacao varchar(1), out vidretorno int)
begin
  if exists (select 1 from relatorio_dinamico_tbl where id_relatorio_dinamico = vid_relatorio_dinamico) then
    update relatorio_dinamico_tbl set nome = vnome, visao = vvisao, orientacao = vorientacao,
      logo_cabecalho = vlogo_cabecalho, data_cabecalho = vdata_cabecalho, num_pag_cabecalho = vnum_pag_cabecalho,
      nome_rel_cabecalho = vnome_rel_cabecalho, nome_empresa_cabecalho = vnome_empresa_cabecalho,
      nume_pag_pag = vnume_pag_pag, data_pag = vdata_pag, qtd_reg_pag = vqtd_reg_pag, tot_reg_rel = vtot_reg_rel,
      id_operador_cadastro = vid_operador_cadastro, id_sistemas = vid_sistemas
     where id_relatorio_dinamico = vid_relatorio_dinamico;
    set vidretorno = vid_relatorio_dinamico;
  else
    insert into relatorio_dinamico_tbl (id_relatorio_dinamico, nome, visao, orientacao, logo_cabecalho,
      data_cabecalho, num_pag_cabecalho, nome_rel_cabecalho, nome_empresa_cabecalho, nume_pag_pag, data_pag,
      qtd_reg_pag, tot_reg_rel, id_operador_cadastro, id_sistemas, data_cadastro)
    values (nullif(vid_relatorio_dinamico, 0), vnome, vvisao, vorientacao, vlogo_cabecalho,
      vdata_cabecalho, vnum_pag_cabecalho, vnome_rel_cabecalho, vnome_empresa_cabecalho, vnume_pag_pag, vdata_pag,
      vqtd_reg_pag, vtot_reg_rel, vid_operador_cadastro, vid_sistemas, now());
    set vidretorno = if(vid_relatorio_dinamico > 0, vid_relatorio_dinamico, last_insert_id());
  end if;
end$$

create or replace procedure delete_relatorio_dinamico_sp(in vid_relatorio_dinamico int, in data_exclusao datetime)
begin
  update relatorio_dinamico_tbl set data_hora_exclusao = coalesce(data_exclusao, now())
   where id_relatorio_dinamico = vid_relatorio_dinamico;
end$$

create or replace procedure write_relatorio_dinamico_campos_sp(in vid_relatorio_dinamico_campos int,
  in vid_relatorio_dinamico int, in vcampo varchar(255), in vtipo_campo varchar(255), in vlargura int,
  in vacao varchar(1), in vordem int, in vdescricao varchar(255), out vidretorno int)
begin
  if exists (select 1 from relatorio_dinamico_campos_tbl where id_relatorio_dinamico_campos = vid_relatorio_dinamico_campos) then
    update relatorio_dinamico_campos_tbl set id_relatorio_dinamico = vid_relatorio_dinamico, campo = vcampo,
      tipo_campo = vtipo_campo, largura = vlargura, ordem = vordem, descricao = vdescricao
     where id_relatorio_dinamico_campos = vid_relatorio_dinamico_campos;
    set vidretorno = vid_relatorio_dinamico_campos;
  else
    insert into relatorio_dinamico_campos_tbl (id_relatorio_dinamico_campos, id_relatorio_dinamico, campo,
      tipo_campo, largura, ordem, descricao)
    values (nullif(vid_relatorio_dinamico_campos, 0), vid_relatorio_dinamico, vcampo, vtipo_campo, vlargura,
      vordem, vdescricao);
    set vidretorno = if(vid_relatorio_dinamico_campos > 0, vid_relatorio_dinamico_campos, last_insert_id());
  end if;
end$$

create or replace procedure delete_relatorio_dinamico_campos_sp(in vid_relatorio_dinamico_campos int)
begin
  delete from relatorio_dinamico_campos_tbl where id_relatorio_dinamico_campos = vid_relatorio_dinamico_campos;
end$$

create or replace procedure write_relatorio_dinamico_filtros_sp(in vid_relatorio_dinamico_filtros int,
  in vid_relatorio_dinamico int, in vcampo varchar(255), in vdescricao varchar(255), in vtipo_campo varchar(255),
  in vtipo_filtro varchar(255), in vvalor_fixo varchar(255), in vpesquisa varchar(255), in vordem int,
  in vacao varchar(1), out vidretorno int)
begin
  if exists (select 1 from relatorio_dinamico_filtros_tbl where id_relatorio_dinamico_filtros = vid_relatorio_dinamico_filtros) then
    update relatorio_dinamico_filtros_tbl set id_relatorio_dinamico = vid_relatorio_dinamico, campo = vcampo,
      descricao = vdescricao, tipo_campo = vtipo_campo, tipo_filtro = vtipo_filtro, valor_fixo = vvalor_fixo,
      pesquisa = vpesquisa, ordem = vordem
     where id_relatorio_dinamico_filtros = vid_relatorio_dinamico_filtros;
    set vidretorno = vid_relatorio_dinamico_filtros;
  else
    insert into relatorio_dinamico_filtros_tbl (id_relatorio_dinamico_filtros, id_relatorio_dinamico, campo,
      descricao, tipo_campo, tipo_filtro, valor_fixo, pesquisa, ordem)
    values (nullif(vid_relatorio_dinamico_filtros, 0), vid_relatorio_dinamico, vcampo, vdescricao, vtipo_campo,
      vtipo_filtro, vvalor_fixo, vpesquisa, vordem);
    set vidretorno = if(vid_relatorio_dinamico_filtros > 0, vid_relatorio_dinamico_filtros, last_insert_id());
  end if;
end$$

create or replace procedure delete_relatorio_dinamico_filtros_sp(in vid_relatorio_dinamico_filtros int)
begin
  delete from relatorio_dinamico_filtros_tbl where id_relatorio_dinamico_filtros = vid_relatorio_dinamico_filtros;
end$$

create or replace procedure write_relatorio_dinamico_tot_sp(in vid_relatorio_dinamico_tot int,
  in vid_relatorio_dinamico int, in vcampo varchar(255), in voperacao varchar(255), in vdescricao varchar(255),
  in vposicao_relatorio varchar(255), in vacao varchar(1), out vidretorno int)
begin
  if exists (select 1 from relatorio_dinamico_tot_tbl where id_relatorio_dinamico_tot = vid_relatorio_dinamico_tot) then
    update relatorio_dinamico_tot_tbl set id_relatorio_dinamico = vid_relatorio_dinamico, campo = vcampo,
      operacao = voperacao, descricao = vdescricao, posicao_relatorio = vposicao_relatorio
     where id_relatorio_dinamico_tot = vid_relatorio_dinamico_tot;
    set vidretorno = vid_relatorio_dinamico_tot;
  else
    insert into relatorio_dinamico_tot_tbl (id_relatorio_dinamico_tot, id_relatorio_dinamico, campo, operacao,
      descricao, posicao_relatorio)
    values (nullif(vid_relatorio_dinamico_tot, 0), vid_relatorio_dinamico, vcampo, voperacao, vdescricao,
      vposicao_relatorio);
    set vidretorno = if(vid_relatorio_dinamico_tot > 0, vid_relatorio_dinamico_tot, last_insert_id());
  end if;
end$$

create or replace procedure delete_relatorio_dinamico_tot_sp(in vid_relatorio_dinamico_tot int)
begin
  delete from relatorio_dinamico_tot_tbl where id_relatorio_dinamico_tot = vid_relatorio_dinamico_tot;
end$$

-- Deletes the rows of p_db.p_tabela matching the condition p_arg, first logging them in
-- p_log (processos_exclusoes_log_tbl keeps id_processos, titulos_exclusoes_log_tbl id_titulos).
create or replace procedure prepared_delete_sp(in p_db varchar(64), in p_tabela varchar(64), in p_pk varchar(64),
  in p_arg varchar(1000), in p_id_operador int, in p_log varchar(64))
begin
  declare v_col varchar(64);
  set v_col = concat('id_', substring_index(p_log, '_exclusoes', 1));
  set @prepared_delete_sql = concat('insert into ', p_db, '.', p_log,
    ' (', v_col, ', id_registro, tabela, condicao, id_operadores, operacao, data_hora_operacao) select ',
    v_col, ', ', p_pk, ', ', quote(p_tabela), ', ', quote(p_arg), ', ', coalesce(p_id_operador, 'null'),
    ', ''Exclusão'', now() from ', p_db, '.', p_tabela, ' where ', p_arg);
  prepare prepared_delete_st from @prepared_delete_sql;
  execute prepared_delete_st;
  deallocate prepare prepared_delete_st;
  set @prepared_delete_sql = concat('delete from ', p_db, '.', p_tabela, ' where ', p_arg);
  prepare prepared_delete_st from @prepared_delete_sql;
  execute prepared_delete_st;
  deallocate prepare prepared_delete_st;
end$$

-- Called by OExutor before it runs update scripts.
create or replace procedure add_column_if_not_exists(in p_db varchar(64), in p_tabela varchar(64),
  in p_coluna varchar(64), in p_definicao varchar(255))
begin
  if not exists (select 1 from information_schema.columns
                  where table_schema = p_db and table_name = p_tabela and column_name = p_coluna) then
    set @add_column_sql = concat('alter table ', p_db, '.', p_tabela, ' add column ', p_coluna, ' ', p_definicao);
    prepare add_column_st from @add_column_sql;
    execute add_column_st;
    deallocate prepare add_column_st;
  end if;
end$$

-- Functions used inside the given SELECTs ---------------------------------------
-- Current value of a parameter (parametros_vw) for a user; a row without user is the default.
create or replace function f_retorna_valor_parametros(p_chave varchar(255), p_id_usuarios int)
  returns varchar(255) reads sql data
begin
  return (select p.valor from parametros_vw p
           where p.chave = p_chave and p.data_hora_exclusao is null
             and (p.id_usuarios = p_id_usuarios or p.id_usuarios is null)
           order by p.id_usuarios desc limit 1);
end$$

-- Number of lessons between two 'HH:MM' times: minutes / TEMPO_AULA_TEORICA ('T') or
-- TEMPO_AULA_PRATICA (other), 50 minutes when the parameter is missing.
create or replace function fn_calcula_qtd_aulas_horario(p_inicio varchar(10), p_fim varchar(10), p_tipo varchar(1),
  p_id_usuarios int)
  returns int reads sql data
begin
  declare v_tempo int;
  set v_tempo = cast(f_retorna_valor_parametros(if(p_tipo = 'T', 'TEMPO_AULA_TEORICA', 'TEMPO_AULA_PRATICA'),
                                                p_id_usuarios) as unsigned);
  if v_tempo is null or v_tempo <= 0 then
    set v_tempo = 50;
  end if;
  return coalesce(floor(greatest(time_to_sec(timediff(p_fim, p_inicio)), 0) / 60 / v_tempo), 0);
end$$

-- Plate as 'ABC-1234'.
create or replace function fn_formata_placa(p_placa varchar(20))
  returns varchar(20) deterministic
begin
  return if(char_length(p_placa) = 7 and locate('-', p_placa) = 0,
            concat(upper(left(p_placa, 3)), '-', upper(right(p_placa, 4))), upper(p_placa));
end$$

delimiter ;

-- ---------------------------------------------------------------------------
-- Report views (after the routines, which some of them call).
-- Report views of parts 040-053 (each drops a plain table of the same name that an older
-- schema had).
use criar_cnhsystem_db;

-- RelCandidatosRegiao: students with their address, municipality/UF and number of processes.
drop table if exists rel_candidatos_regiao_vw;
create or replace view criar_cnhsystem_db.rel_candidatos_regiao_vw as
select c.id_clientes, c.id_usuarios, c.nome, c.inscricao as cpf,
  concat_ws(', ', c.endereco, c.numero) as endereco, c.bairro, c.id_municipios, mu.uf,
  (select count(*) from processos_tbl p
    where p.id_clientes = c.id_clientes and p.data_hora_exclusao is null) as quantidade_processos
from clientes_tbl c
  left join criar_db.municipios_tbl mu on mu.id_municipios = c.id_municipios
where c.data_hora_exclusao is null;

-- RelClientesLadvNaoEmitida: processes whose LADV (the item of parameter ID_ITEM_LADV)
-- was not delivered, with the theory hours done and the practical lessons bought
-- (as dbClientes.dbGetVerificaPossuiLadv reads them for one process).
drop table if exists rel_clientes_ladv_nao_emitida_vw;
create or replace view criar_cnhsystem_db.rel_clientes_ladv_nao_emitida_vw as
select p.id_usuarios as cod_usuarios, p.id_processos, p.numero_processo, c.id_clientes, c.nome,
  s.descricao, date(p.data_processo) as data_processo,
  case when t.horas + coalesce(p.carga_horaria_adicional_teorica, 0) >= coalesce(s.carga_horaria_teorica, 0)
    then 'S' else 'N' end as teorico_concluido,
  case when t.horas + coalesce(p.carga_horaria_adicional_teorica, 0) >= coalesce(s.carga_horaria_teorica, 0)
    then 'Sim' else 'Não' end as teorico_concluido_descricao,
  (select coalesce(sum(pi.quantidade), 0) from processos_itens_agrupamento_tbl pa
     join processos_itens_tbl pi on pi.id_processos_itens_agrupamento = pa.id_processos_itens_agrupamento
     join itens_tbl it on it.id_itens = pi.id_itens and it.descricao_regulamentada = 'AULA PRÁTICA'
    where pa.id_processos = p.id_processos) as qtd_aulas_praticas
from processos_tbl p
  join clientes_tbl c on c.id_clientes = p.id_clientes
  join servicos_tbl s on s.id_servicos = p.id_servicos
  join (select p2.id_processos,
          coalesce(sum(fn_calcula_qtd_aulas_horario(time_format(a.data_hora_abertura, '%H:%i'),
            time_format(a.data_hora_fechamento, '%H:%i'), 'T', a.id_usuarios)), 0) as horas
        from processos_tbl p2
          left join aulas_alunos_tbl a on a.id_processos = p2.id_processos and a.tipo = 'T'
        group by p2.id_processos) t on t.id_processos = p.id_processos
where p.data_hora_exclusao is null
  and not exists (select 1 from processos_documentos_tbl d
                   where d.id_processos = p.id_processos and d.data_entrega is not null
                     and d.id_item = f_retorna_valor_parametros('ID_ITEM_LADV', p.id_usuarios));

-- RelComissaoCFC: one row per process brought by a CFC (agent of the indication), with
-- its titles (titulos_tbl chave_origem 'prc', id_origem = the process's grouping).
drop table if exists comissao_cfc_vw;
create or replace view criar_cnhsystem_db.comissao_cfc_vw as
select p.id_processos, p.id_usuarios as cod_usuarios, date(p.data_processo) as data_processo, p.id_agentes_indicacao as id_cfc,
  a.nome, 1 as total_de_processos, case when p.situacao = 'C' then 1 else 0 end as processos_concluidos,
  coalesce(sum(t.valor_documento), 0) as valor_total_processo,
  coalesce(sum(case when t.situacao = 'P' then t.valor_pago else 0 end), 0) as valor_pago_processo,
  coalesce(sum(case when t.situacao = 'A' and t.data_vencimento < curdate() then t.valor_documento else 0 end), 0) as valores_vencidos,
  coalesce(sum(case when t.situacao = 'A' and t.data_vencimento >= curdate() then t.valor_documento else 0 end), 0) as valores_avencer
from processos_tbl p
  join agentes_tbl a on a.id_agentes = p.id_agentes_indicacao
  left join processos_itens_agrupamento_tbl pa on pa.id_processos = p.id_processos
  left join titulos_tbl t on t.id_origem = pa.id_processos_itens_agrupamento and t.chave_origem = 'prc'
where p.data_hora_exclusao is null
group by p.id_processos;

-- RelFluxoCaixa: every settlement (titulos_baixa_tbl) of a title: received ('R') is
-- entrada, paid ('P') is saida; the operator who settled it and the title's agent.
drop table if exists fluxo_caixa_vw;
create or replace view criar_cnhsystem_db.fluxo_caixa_vw as
select t.id_usuarios, t.data_emissao as data, b.data as data_baixa, b.id_locais_baixa as id_caixa,
  b.id_operador_baixa as id_operadores, o.nome as oper_nome, t.id_agentes, a.nome as cli_nome,
  case when t.tipo = 'R' then b.valor else 0 end as entrada,
  case when t.tipo = 'P' then b.valor else 0 end as saida
from titulos_baixa_tbl b
  join titulos_tbl t on t.id_titulos = b.id_titulos
  left join agentes_tbl a on a.id_agentes = t.id_agentes
  left join criar_db.operadores_tbl o on o.id_operadores = b.id_operador_baixa;

-- RelFluxoCaixaDiario: each title with its settlement day (open titles by due date).
drop table if exists fluxo_caixa_diario_vw;
create or replace view criar_cnhsystem_db.fluxo_caixa_diario_vw as
select t.id_titulos as id_fluxo_caixa_vw, t.id_usuarios, t.tipo, t.valor_documento,
  coalesce(b.valor, 0) as valor_pago, date(coalesce(b.data, t.data_vencimento)) as data_baixa,
  b.id_locais_baixa as id_caixa, t.id_centro_custo, a.nome as descricao
from titulos_tbl t
  left join titulos_baixa_tbl b on b.id_titulos = t.id_titulos
  left join agentes_tbl a on a.id_agentes = t.id_agentes;

-- RelMapaMarcacaoExame: the practical exams booked for an instructor on a day.
drop table if exists mapa_marcacao_exame_vw;
create or replace view criar_cnhsystem_db.mapa_marcacao_exame_vw as
select m.id_colaboradores, date(e.data_exame) as data_exame, c.nome as nome_cliente, c.inscricao, v.placa
from exames_marcacao_tbl m
  join exames_tbl e on e.id_exames = m.id_exames
  join clientes_tbl c on c.id_clientes = m.id_clientes
  left join veiculos_tbl v on v.id_veiculos = m.id_veiculos
where e.tipo_exame = 'P';

-- RelProcessosInativos: open processes (not concluded, cancelled or inactive) with their
-- last change (the process's change or its student's last lesson).
drop table if exists processos_inativos_vw;
create or replace view criar_cnhsystem_db.processos_inativos_vw as
select p.id_processos, p.id_usuarios, u.imagem, p.data_processo as data_proc, s.descricao as servico,
  c.nome as cliente,
  (select cc.valor from clientes_contatos_tbl cc where cc.id_clientes = c.id_clientes
     and cc.data_hora_exclusao is null order by cc.principal = 'S' desc, cc.id_clientes_contatos limit 1) as telefone,
  greatest(coalesce(p.data_hora_alteracao, p.data_hora_inclusao, p.data_processo),
    coalesce((select max(a.data_hora_abertura) from aulas_alunos_tbl a where a.id_processos = p.id_processos),
      coalesce(p.data_hora_alteracao, p.data_hora_inclusao, p.data_processo))) as data_alteracao
from processos_tbl p
  join clientes_tbl c on c.id_clientes = p.id_clientes
  left join servicos_tbl s on s.id_servicos = p.id_servicos
  left join criar_db.usuarios_tbl u on u.id_usuarios = p.id_usuarios
where p.data_hora_exclusao is null and coalesce(p.situacao, '') not in ('C', 'D', 'X');

-- RelResAulasPraticas: the practical lesson slots of the instructors and vehicles.
drop table if exists resumo_aulas_praticas_vw;
create or replace view criar_cnhsystem_db.resumo_aulas_praticas_vw as
select ma.id_usuarios, ma.id_colaboradores_instrutor as id_colaboradores, col.nome as instrutor,
  ma.id_veiculos, coalesce(v.placa, ma.placa) as placa, date(ma.data) as data_aula,
  ma.hora_inicio as hora_programada_inicio, ma.hora_fim as hora_programada_fim
from mapas_aulas_pratico_tbl ma
  left join colaboradores_tbl col on col.id_colaboradores = ma.id_colaboradores_instrutor
  left join veiculos_tbl v on v.id_veiculos = ma.id_veiculos
where ma.data_hora_exclusao is null;

-- RelRecibo: the receipts grid searches " id=0" (MontaQueryRelRecibo.id is set to 0 by
-- Consultar): the receipt just generated (the newest) has id 0, the others their own key.
create or replace view criar_cnhsystem_db.vw_rel_recibo as
select r.*, c.nome,
  case when r.id_recibo = (select max(id_recibo) from recibo_tbl) then 0 else r.id_recibo end as id
from recibo_tbl r left join clientes_tbl c on c.id_clientes = r.id_aluno;

-- RelValeAula, nominal: each practical lesson booked for a student, with its voucher number;
-- realizada 1 once the lesson was attended (its aulas_alunos_tbl row closed). The school's
-- heading (nome, end_completo, municipio) is what the drawn vouchers print.
drop table if exists vale_aula_vw;
create or replace view criar_cnhsystem_db.vale_aula_vw as
select ap.id_usuarios, ap.id_clientes, ap.num_vale_aula, ma.data, ma.hora_inicio, ma.hora_fim, v.categoria,
  case when exists (select 1 from aulas_alunos_tbl a where a.id_mapas_alunos_pratico = ap.id_mapas_alunos_pratico
                      and a.data_hora_fechamento is not null) then 1 else 0 end as realizada,
  u.nome, concat_ws(', ', u.endereco, u.numero, u.bairro) as end_completo, mu.municipio,
  c.nome as nome_cliente, c.inscricao as cpf, coalesce(v.placa, ma.placa) as placa, col.nome as instrutor,
  v.id_veiculos, ma.id_colaboradores_instrutor as id_colaboradores,
  -- frmGeraValeAula reads the booking's key as column 17 (0-based): keep it in this place.
  ap.id_mapas_alunos_pratico
from mapas_alunos_pratico_tbl ap
  join mapas_aulas_pratico_tbl ma on ma.id_mapas_aulas_pratico = ap.id_mapas_aulas_pratico
  left join clientes_tbl c on c.id_clientes = ap.id_clientes
  left join colaboradores_tbl col on col.id_colaboradores = ma.id_colaboradores_instrutor
  left join veiculos_tbl v on v.id_veiculos = coalesce(nullif(ap.id_veiculos, 0), ma.id_veiculos)
  left join criar_db.usuarios_tbl u on u.id_usuarios = ap.id_usuarios
  left join criar_db.municipios_tbl mu on mu.id_municipios = u.id_municipios
where ap.data_hora_exclusao is null and ma.data_hora_exclusao is null;

-- RelValeAula, loose (avulso): the numbered vouchers 1..1000 of each user (id <= quantity
-- asked), with the school's heading; MariaDB's sequence engine gives the numbers.
drop table if exists vale_aula_avulso_vw;
create or replace view criar_cnhsystem_db.vale_aula_avulso_vw as
select s.seq as id, u.id_usuarios, cast(null as datetime) as data, cast(null as char(5)) as hora_inicio,
  cast(null as char(5)) as hora_fim, u.nome, concat_ws(', ', u.endereco, u.numero, u.bairro) as end_completo,
  mu.municipio
from seq_1_to_1000 s
  cross join criar_db.usuarios_tbl u
  left join criar_db.municipios_tbl mu on mu.id_municipios = u.id_municipios;

-- The lessons bought with each process (its items) and the practical lessons booked per student.
drop table if exists qtade_aulas_compradas_vw;
create or replace view criar_cnhsystem_db.qtade_aulas_compradas_vw as
select p.id_clientes, p.id_processos, pi.id_itens, it.id_tipos_itens, it.cnh_categoria, it.simulador,
  pi.quantidade as quantidade_aula
from processos_itens_tbl pi join processos_tbl p on p.id_processos = pi.id_processos
  join itens_tbl it on it.id_itens = pi.id_itens
where p.data_hora_exclusao is null;

drop table if exists resumo_qtd_aulas_marcas_sem_conta;
create or replace view criar_cnhsystem_db.resumo_qtd_aulas_marcas_sem_conta as
select ap.id_clientes, v.categoria, v.categoria as cnh_categoria, v.simulador, count(*) as qtd_realizada
from mapas_alunos_pratico_tbl ap join mapas_aulas_pratico_tbl ma on ma.id_mapas_aulas_pratico = ap.id_mapas_aulas_pratico
  join veiculos_tbl v on v.id_veiculos = coalesce(nullif(ap.id_veiculos, 0), ma.id_veiculos)
where ap.data_hora_exclusao is null and ma.data_hora_exclusao is null
group by ap.id_clientes, v.categoria, v.simulador;
