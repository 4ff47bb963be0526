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
