-- First-run rows the program cannot create itself. Load after schema.sql:  mysql -uroot < db/seed.sql
-- (re-runnable). On an empty database the program's wizard (frmWizard) then registers an operator
-- profile and the first operator through the access screens.
-- 1. Which system of criar_db.sistemas_tbl is the program's own (ConfiguracoesSisControl reads it with
--    the code's key): system 1; its screens are not read-only. The system row comes with it, so
--    that the id is 1 (its version is what the script runner, OExutor, starts from).
insert into criar_cnhsystem_db.configuracoes_sis_tbl
  (id_sistema, readonlyusuarios, readonlygruposoperadores, readonlyoperadores)
select aes_encrypt('1', '<CHAVE_CONFIGURACOES>'), aes_encrypt('N', '<CHAVE_CONFIGURACOES>'),
       aes_encrypt('N', '<CHAVE_CONFIGURACOES>'), aes_encrypt('N', '<CHAVE_CONFIGURACOES>')
  from dual
 where not exists (select 1 from criar_cnhsystem_db.configuracoes_sis_tbl);
insert into criar_db.sistemas_tbl (id_sistemas, descricao, versao, data_ultima_alteracao)
select 1, 'Autoescola CNH', '1.0.0', now()
  from dual
 where not exists (select 1 from criar_db.sistemas_tbl where id_sistemas = 1);
-- 2. The user (the driving school) of system 1: the users' screen only edits users (it takes away the
--    right to include them), so the first one comes from here. Operators sign in as
--    OPERADOR@AUTOESCOLA; the operator named ADMIN is the user's default operator.
insert into criar_db.usuarios_tbl
  (id_sistemas, nome, tipo_inscricao, inscricao, usuario, senha, dominio, data_ultima_alteracao)
select 1, 'Autoescola', '2', '11.222.333/0001-81', 'ADMIN', md5('admin'), 'AUTOESCOLA', now()
  from dual
 where not exists (select 1 from criar_db.usuarios_tbl where id_sistemas = 1);
-- 3. The account quotes are e-mailed from (dlgEnviaEmail lists email_tbl; no screen registers one):
--    the local mail server replacement (stubs/SmtpLocal) on this machine, started by
--    scripts/start-services.sh. Point smtp_servidor/porta at the school's server to send for real.
insert into criar_cnhsystem_db.email_tbl
  (email, usuario, senha, nome_envio, smtp_servidor, porta, permite_ssl, id_usuarios, data_hora_inclusao)
select 'orcamentos@autoescola.local', '', '', 'Autoescola', '127.0.0.1', 2525, 'N', u.id_usuarios, now()
  from criar_db.usuarios_tbl u
 where u.id_sistemas = 1 and u.dominio = 'AUTOESCOLA'
   and not exists (select 1 from criar_cnhsystem_db.email_tbl);
-- 4. The lesson grid (frmCriacaoGradeAulas) reads the directors' job functions among its
--    parameters; the Parâmetros screen sets the instructors' ones but has no field for these two.
--    Empty: no job function is a director's until a value is set here (an id of funcoes_tbl).
insert into criar_cnhsystem_db.parametros_tbl (chave, valor, id_usuarios, regulamentado, data_base)
select k.chave, '', u.id_usuarios, 'N', now()
  from criar_db.usuarios_tbl u
  join (select 'ID_FUNCAO_DIRETOR_GERAL' as chave union all select 'ID_FUNCAO_DIRETOR_ENSINO') k
 where u.id_sistemas = 1 and u.dominio = 'AUTOESCOLA'
   and not exists (select 1 from criar_cnhsystem_db.parametros_tbl p
                    where p.chave = k.chave and p.id_usuarios = u.id_usuarios);
-- 5. The records the parameters of the Parâmetros screen (frmParametros2) name and that no screen of
--    the program registers: item types and one item for each item parameter, document types (the
--    attachments of students and instructors, the LADV and the DAE), the nationality, the user's
--    cost centres (receipts and fees of the processes), a payment method and the user's settlement
--    place. The nationality takes id 10, the id the students' rules and the traffic portal's forms
--    (ClientesControl, Integracao InclusaoCandidado) take for Brazilian. Job functions (Funções) and payment
--    terms (Condições de pagamento) have screens of their own: the user registers them and chooses
--    them in Parâmetros.
insert into criar_cnhsystem_db.tipos_itens_tbl (descricao, data_hora_cadastro, regulamentado)
select t.descricao, now(), 'N'
  from (select 'Aulas' as descricao union all select 'Exames' union all select 'Taxas'
        union all select 'Documentos' union all select 'Contrato') t
 where not exists (select 1 from criar_cnhsystem_db.tipos_itens_tbl x where x.descricao = t.descricao);
insert into criar_cnhsystem_db.tipos_documentos_tbl (descricao, situacao, regulamentado)
select t.descricao, 'A', 'N'
  from (select 'Foto do cliente' as descricao union all select 'Biometria do cliente'
        union all select 'Template da biometria do cliente' union all select 'Biometria do instrutor'
        union all select 'Template da biometria do instrutor' union all select 'LADV'
        union all select 'DAE') t
 where not exists (select 1 from criar_cnhsystem_db.tipos_documentos_tbl x where x.descricao = t.descricao);
insert into criar_cnhsystem_db.itens_tbl (descricao, id_tipos_itens, id_tipo_documento, valor, regulamentado)
select i.descricao, t.id_tipos_itens, d.id_tipos_documentos, 0, 'N'
  from (select 'Aula prática' as descricao, 'Aulas' as tipo, null as documento
        union all select 'Aula prática carro', 'Aulas', null union all select 'Aula prática moto', 'Aulas', null
        union all select 'Aula prática caminhão', 'Aulas', null union all select 'Aula prática ônibus', 'Aulas', null
        union all select 'Aula teórica', 'Aulas', null union all select 'Curso de legislação', 'Aulas', null
        union all select 'Exame médico', 'Exames', null union all select 'Exame psicológico', 'Exames', null
        union all select 'Exame teórico', 'Exames', null union all select 'Exame prático', 'Exames', null
        union all select 'Taxa do exame teórico', 'Taxas', null union all select 'Taxa do exame prático', 'Taxas', null
        union all select 'LADV', 'Documentos', 'LADV' union all select 'Planilha de inclusão', 'Documentos', null) i
  join criar_cnhsystem_db.tipos_itens_tbl t on t.descricao = i.tipo
  left join criar_cnhsystem_db.tipos_documentos_tbl d on d.descricao = i.documento
 where not exists (select 1 from criar_cnhsystem_db.itens_tbl x where x.descricao = i.descricao);
-- The practical lesson items' licence category (the lesson map counts a student's bought lessons by
-- it and by the simulator flag).
update criar_cnhsystem_db.itens_tbl
   set cnh_categoria = case descricao when 'Aula prática carro' then 'B' when 'Aula prática moto' then 'A'
                                      when 'Aula prática caminhão' then 'C' else 'D' end, simulador = 'N'
 where descricao in ('Aula prática carro', 'Aula prática moto', 'Aula prática caminhão', 'Aula prática ônibus')
   and cnh_categoria is null;
insert into criar_cnhsystem_db.nacionalidades_tbl (id_nacionalidades, descricao)
select 10, 'Brasileira' from dual
 where not exists (select 1 from criar_cnhsystem_db.nacionalidades_tbl where descricao = 'Brasileira');
insert into criar_cnhsystem_db.formas_pagamento_tbl (descricao, cartao_credito, regulamentado)
select 'Dinheiro', 'N', 'N' from dual
 where not exists (select 1 from criar_cnhsystem_db.formas_pagamento_tbl where descricao = 'Dinheiro');
insert into criar_cnhsystem_db.centro_custo_tbl (descricao, tipo, id_usuarios, regulamentado)
select c.descricao, c.tipo, u.id_usuarios, 'N'
  from criar_db.usuarios_tbl u
  join (select 'Recebimentos de processos' as descricao, 'R' as tipo union all select 'Pagamentos de taxas', 'D') c
 where u.id_sistemas = 1 and u.dominio = 'AUTOESCOLA'
   and not exists (select 1 from criar_cnhsystem_db.centro_custo_tbl x
                    where x.descricao = c.descricao and x.id_usuarios = u.id_usuarios);
insert into criar_cnhsystem_db.locais_baixa_tbl (descricao, tipo, caixa, id_usuarios, regulamentado)
select 'Caixa CFC', 'C', 'S', u.id_usuarios, 'N'
  from criar_db.usuarios_tbl u
 where u.id_sistemas = 1 and u.dominio = 'AUTOESCOLA'
   and not exists (select 1 from criar_cnhsystem_db.locais_baixa_tbl x
                    where x.descricao = 'Caixa CFC' and x.id_usuarios = u.id_usuarios);
-- 6. A value for each required parameter of the Parâmetros screen, as the screen keeps it: the value
--    in parametros_tbl and its dated row in parametros_valores_tbl. The records of step 5 by their
--    ids, plain times (minutes) and counts, N for each yes/no but CAMPOS_OBRIGATORIOS_PROCESSO (with
--    N a student needs RG, birth date, mother and nationality to be saved, which the students'
--    screen does not ask; S asks them when the process is concluded); IP_SND_DETRAN is this
--    machine (the traffic department's socket service, port 3334). The job functions and the
--    payment term are left for the user (step 5).
insert into criar_cnhsystem_db.parametros_tbl (chave, valor, id_usuarios, regulamentado, data_base)
select k.chave, k.valor, u.id_usuarios, 'N', now()
  from criar_db.usuarios_tbl u
  join (select 'ID_TIPO_ITENS_AULA' as chave, (select min(id_tipos_itens) from criar_cnhsystem_db.tipos_itens_tbl where descricao = 'Aulas') as valor
        union all select 'ID_TIPO_ITENS_EXAMES', (select min(id_tipos_itens) from criar_cnhsystem_db.tipos_itens_tbl where descricao = 'Exames')
        union all select 'ID_TIPO_ITENS_TAXA', (select min(id_tipos_itens) from criar_cnhsystem_db.tipos_itens_tbl where descricao = 'Taxas')
        union all select 'ID_TIPO_ITENS_DOCUMENTOS', (select min(id_tipos_itens) from criar_cnhsystem_db.tipos_itens_tbl where descricao = 'Documentos')
        union all select 'ID_TIPO_ITENS_CONTRATO', (select min(id_tipos_itens) from criar_cnhsystem_db.tipos_itens_tbl where descricao = 'Contrato')
        union all select 'ID_ITENS_AULA_PRATICA', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Aula prática')
        union all select 'ID_ITENS_AULA_PRATICA_AUTOMOVEL', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Aula prática carro')
        union all select 'ID_ITENS_AULA_PRATICA_MOTO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Aula prática moto')
        union all select 'ID_ITENS_AULA_PRATICA_CAMINHAO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Aula prática caminhão')
        union all select 'ID_ITENS_AULA_PRATICA_ONIBUS', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Aula prática ônibus')
        union all select 'ID_ITENS_AULA_TEORICA', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Aula teórica')
        union all select 'ID_ITENS_CURSO_LEGISLACAO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Curso de legislação')
        union all select 'ID_EXAME_MEDICO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Exame médico')
        union all select 'ID_EXAME_PSICOLOGICO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Exame psicológico')
        union all select 'ID_EXAME_TEORICO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Exame teórico')
        union all select 'ID_EXAME_PRATICO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Exame prático')
        union all select 'ID_TAXA_TEORICO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Taxa do exame teórico')
        union all select 'ID_TAXA_PRATICO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Taxa do exame prático')
        union all select 'ID_ITEM_LADV', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'LADV')
        union all select 'ID_ITEM_PLANILHA_INCLUSAO', (select min(id_itens) from criar_cnhsystem_db.itens_tbl where descricao = 'Planilha de inclusão')
        union all select 'ID_ARTEFATO_FOTO_CLIENTE', (select min(id_tipos_documentos) from criar_cnhsystem_db.tipos_documentos_tbl where descricao = 'Foto do cliente')
        union all select 'ID_ARTEFATO_BIOMETRIA_CLIENTE', (select min(id_tipos_documentos) from criar_cnhsystem_db.tipos_documentos_tbl where descricao = 'Biometria do cliente')
        union all select 'ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE', (select min(id_tipos_documentos) from criar_cnhsystem_db.tipos_documentos_tbl where descricao = 'Template da biometria do cliente')
        union all select 'ID_ARTEFATO_BIOMETRIA_INSTRUTOR', (select min(id_tipos_documentos) from criar_cnhsystem_db.tipos_documentos_tbl where descricao = 'Biometria do instrutor')
        union all select 'ID_ARTEFATO_TEMPLATE_BIOMETRIA_INSTRUTOR', (select min(id_tipos_documentos) from criar_cnhsystem_db.tipos_documentos_tbl where descricao = 'Template da biometria do instrutor')
        union all select 'ID_TP_DOC_LADV', (select min(id_tipos_documentos) from criar_cnhsystem_db.tipos_documentos_tbl where descricao = 'LADV')
        union all select 'ID_TP_DOC_DAE', (select min(id_tipos_documentos) from criar_cnhsystem_db.tipos_documentos_tbl where descricao = 'DAE')
        union all select 'ID_NACIONALIDADE_BRASILEIRA', (select min(id_nacionalidades) from criar_cnhsystem_db.nacionalidades_tbl where descricao = 'Brasileira')
        union all select 'ID_FORMA_PAGAMENTO_PADRAO', (select min(id_formas_pagamento) from criar_cnhsystem_db.formas_pagamento_tbl where descricao = 'Dinheiro')
        union all select 'CENTRO_CUSTO_PADRAO_R_PROCESSO', (select min(c.id_centro_custo) from criar_cnhsystem_db.centro_custo_tbl c join criar_db.usuarios_tbl s using (id_usuarios) where c.descricao = 'Recebimentos de processos' and s.id_sistemas = 1 and s.dominio = 'AUTOESCOLA')
        union all select 'ID_CATEGORIA_TAXAS', (select min(c.id_centro_custo) from criar_cnhsystem_db.centro_custo_tbl c join criar_db.usuarios_tbl s using (id_usuarios) where c.descricao = 'Pagamentos de taxas' and s.id_sistemas = 1 and s.dominio = 'AUTOESCOLA')
        union all select 'LOCAL_BAIXA_PADRAO_PROC', (select min(l.id_locais_baixa) from criar_cnhsystem_db.locais_baixa_tbl l join criar_db.usuarios_tbl s using (id_usuarios) where l.descricao = 'Caixa CFC' and s.id_sistemas = 1 and s.dominio = 'AUTOESCOLA')
        union all select 'LOCAL_BAIXA_PADRAO_VEI', (select min(l.id_locais_baixa) from criar_cnhsystem_db.locais_baixa_tbl l join criar_db.usuarios_tbl s using (id_usuarios) where l.descricao = 'Caixa CFC' and s.id_sistemas = 1 and s.dominio = 'AUTOESCOLA')
        union all select 'IP_SND_DETRAN', '127.0.0.1'
        union all select 'TEMPO_AULA_PRATICA', '50' union all select 'TEMPO_AULA_TEORICA', '50'
        union all select 'TEMPO_AULA_SIMULADOR', '30' union all select 'TEMPO_MAXIMO_ABRIR_AULA', '30'
        union all select 'TEMPO_MAXIMO_ENCERRAR_AULA', '30' union all select 'TEMPO_ANTECIPADO_ABRIR_AULA', '10'
        union all select 'TEMPO_ENC_USR_INAT', '30' union all select 'HORARIO_PRIMEIRA_AULA_MAPAS', '07'
        union all select 'QUANTIDADE_MAXIMA_DE_AULAS', '2' union all select 'CAPACIDADE_MAPA_AULA_PRATICA', '1'
        union all select 'CAPACIDADE_MAXIMA_SALA', '30' union all select 'MAX_ALUNO_EXAME_TEORICO', '30'
        union all select 'MAX_ALUNO_EXAME_PRATICO', '10' union all select 'NUMERO_CARNE_VALE_AULA', '0'
        union all select 'TIPO_IMPRESSAO_RECIBO', 'N' union all select 'PERMITIR_AULAS_VEICULO_EXAME', 'D'
        union all select 'UTILIZA_AULA_AUTOMATICAMENTE', 'N' union all select 'INSTRUTOR_AULA_MESMO_TEMPO', 'N'
        union all select 'BLOQUEAR_AULAS_EXCEDENTES', 'N' union all select 'PERMITIR_AULAS_DIA_EXAME', 'N'
        union all select 'PERMITIR_AULAS_DOMINGOS', 'N' union all select 'PERMITIR_AULAS_FERIADOS', 'N'
        union all select 'CAMPOS_OBRIGATORIOS_PROCESSO', 'S' union all select 'AVISA_VENCIMENTO_REGISTRO_INSTRUTOR', 'N'
        union all select 'GERA_ORDEM_SERVICO_AUTOMATICO', 'N' union all select 'CAPTURA_BIOMETRIA', 'N'
        union all select 'POSSUI_INTEGRACAO', 'N' union all select 'APARECER_ITENS_RECIBO', 'N'
        union all select 'IMPRIME_ITENS_RECIBO', 'N' union all select 'TITULO_RETROATIVO_EXCLUSIVO', 'N'
        union all select 'IMPRIMIR_RECIBO_AUTOMATICO', 'N' union all select 'BLOQUEAR_ITENS_PROCESSO_GERADO', 'N'
        union all select 'BLOQUEAR_ITENS_PROCESSO_GERADO_PACOTE', 'N' union all select 'CONCLUIR_COM_CERTIFICADO', 'N'
        union all select 'VALIDA_SERVICO_CONTRATO_PROCESSO', 'N' union all select 'PERMITIR_EXAME_SEM_AGENDAMENTO', 'N'
        union all select 'PERMITIR_EXAME_SEM_TAXA', 'N' union all select 'PERMITIR_EXAME_SEM_CERTIFICADO', 'N'
        union all select 'PERMITIR_EXAME_COM_PARCELA_ABERTA', 'N' union all select 'FILTRARINSTRUTOR', 'N') k
 where u.id_sistemas = 1 and u.dominio = 'AUTOESCOLA'
   and not exists (select 1 from criar_cnhsystem_db.parametros_tbl p
                    where p.chave = k.chave and p.id_usuarios = u.id_usuarios);
insert into criar_cnhsystem_db.parametros_valores_tbl (id_parametros, valor, data_base, data_hora_cadastro, id_usuarios)
select p.id_parametros, p.valor, p.data_base, now(), p.id_usuarios
  from criar_cnhsystem_db.parametros_tbl p
  join criar_db.usuarios_tbl u on u.id_usuarios = p.id_usuarios
 where u.id_sistemas = 1 and u.dominio = 'AUTOESCOLA' and p.valor <> ''
   and not exists (select 1 from criar_cnhsystem_db.parametros_valores_tbl v where v.id_parametros = p.id_parametros);
-- 7. A municipality (criar_db.municipios_tbl, id = IBGE code; no screen registers them): the address
--    lookups choose from it; an instructor's address requires one, and a student is also saved as
--    the financial agent only with one. Add the school's others here the same way.
insert into criar_db.municipios_tbl (id_municipios, municipio, uf, data_ultima_alteracao)
select 3106200, 'Belo Horizonte', 'MG', now()
  from dual
 where not exists (select 1 from criar_db.municipios_tbl where id_municipios = 3106200);
-- 8. The vehicles' reference rows (no screen registers them): manufacturers and segments a vehicle
--    model requires, colours, fuels and gearboxes the vehicle screen offers. Add others the same way.
insert into criar_cnhsystem_db.veiculos_fabricantes_tbl (descricao)
select t.descricao
  from (select 'Chevrolet' as descricao union all select 'Fiat' union all select 'Honda'
        union all select 'Volkswagen' union all select 'Yamaha') t
 where not exists (select 1 from criar_cnhsystem_db.veiculos_fabricantes_tbl x where x.descricao = t.descricao);
insert into criar_cnhsystem_db.veiculos_segmentos_tbl (descricao)
select t.descricao
  from (select 'Automóvel' as descricao union all select 'Motocicleta') t
 where not exists (select 1 from criar_cnhsystem_db.veiculos_segmentos_tbl x where x.descricao = t.descricao);
insert into criar_cnhsystem_db.veiculos_cores_tbl (descricao)
select t.descricao
  from (select 'Branco' as descricao union all select 'Preto' union all select 'Prata'
        union all select 'Vermelho') t
 where not exists (select 1 from criar_cnhsystem_db.veiculos_cores_tbl x where x.descricao = t.descricao);
insert into criar_cnhsystem_db.veiculos_combustiveis_tbl (descricao)
select t.descricao
  from (select 'Gasolina' as descricao union all select 'Etanol' union all select 'Flex'
        union all select 'Diesel') t
 where not exists (select 1 from criar_cnhsystem_db.veiculos_combustiveis_tbl x where x.descricao = t.descricao);
insert into criar_cnhsystem_db.veiculos_cambios_tbl (descricao, regulamentado)
select t.descricao, 'N'
  from (select 'Manual' as descricao union all select 'Automático') t
 where not exists (select 1 from criar_cnhsystem_db.veiculos_cambios_tbl x where x.descricao = t.descricao);
