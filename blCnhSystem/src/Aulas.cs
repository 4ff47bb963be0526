/*
 * Models one lesson with its instructor and director biometric sign-offs and timestamps,
 * serializes it to bytes, and exposes it through the busMaster persistence contract. The static
 * PodeAbrirAula decides whether a lesson may be opened and returns an int taken from
 * EnumeradoresCnh.RetornoPodeAbirAula. It first rejects a closed origin lesson, asking
 * AulasControl about pending students. Then it compares the considered instant with the scheduled,
 * closing and tolerance windows in a fixed order, and the first match wins.
 */
using blCnhSystem;

namespace blCnhSystem
{
    using BLBase;
    using Serializacao;
    using Serializacao.io;
    using System;
    using Util;

    public class Aulas : busMaster, Serializavel
    {
        public int IDAulas { get; set; }
        public int IDUsuarios { get; set; }
        public int IDServicos { get; set; }
        public int IDMapas { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// PodeAbrirAula treats 'T' as a theory lesson and any other value as practical when
        /// choosing which map id and student query to use.
        /// </summary>
        public char Tipo { get; set; }
        public int IDSalas { get; set; }
        public int IDDisciplinas { get; set; }
        public int IDMaterias { get; set; }
        public int IDVeiculos { get; set; }
        public string Placa { get; set; }
        public System.DateTime DataHoraAbertura { get; set; }
        public System.DateTime DataHoraFechamento { get; set; }
        public int IDColaboradoresInstrutor { get; set; }
        public string BiometriaInstrutorAbertura { get; set; }
        public System.DateTime DataHoraInstrutorAbertura { get; set; }
        public string BiometriaInstrutorFechamento { get; set; }
        public System.DateTime DataHoraInstrutorFechamento { get; set; }
        public int IDColaboradoresDiretor { get; set; }
        public string BiometriaDiretorAbertura { get; set; }
        public System.DateTime DataHoraDiretorAbertura { get; set; }
        public string BiometriaDiretorFechamento { get; set; }
        /// <summary>
        /// This timestamp is a string, unlike the others, so it is written and read as-is, without
        /// the Util date conversion.
        /// </summary>
        public string DataHoraDiretorFechamento { get; set; }
        public string MotivoAusencia { get; set; }
        public DateTime DataHoraSincronizacao { get; set; }
        public DateTime DataHoraEnvio { get; set; }
        public int IdMapasPratico { get; set; }
        public int IdMapasAulas { get; set; }
        public int IdMapasAulasPratico { get; set; }

        /// <summary>
        /// Tipo and all DateTime properties are not set here, so they start as '\0' and
        /// DateTime.MinValue.
        /// </summary>
        public Aulas()
        {
            this.IDAulas = 0;
            this.IDUsuarios = 0;
            this.IDServicos = 0;
            this.IDMapas = 0;
            this.Descricao = "";
            this.IDSalas = 0;
            this.IDDisciplinas = 0;
            this.IDMaterias = 0;
            this.IDVeiculos = 0;
            this.Placa = "";
            this.IDColaboradoresInstrutor = 0;
            this.BiometriaInstrutorAbertura = "";
            this.BiometriaInstrutorFechamento = "";
            this.IDColaboradoresDiretor = 0;
            this.BiometriaDiretorAbertura = "";
            this.BiometriaDiretorFechamento = "";
            this.DataHoraDiretorFechamento = "";
            this.MotivoAusencia = "";
            this.IdMapasPratico = 0;
            this.IdMapasAulas = 0;
            this.IdMapasAulasPratico = 0;
        }

        public string getNomeClasse()

        {
            return "Aulas";
        }

        #region serializacao

        /// <summary>
        /// Dates are written as text via Util.ParseDateString and read back with
        /// Util.ParseDateTime, so a round trip depends on those two agreeing on format. The layout
        /// runs from IDAulas through IdMapasPratico, and deserializar mirrors it field by field.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream baos = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(baos);

            dos.writeInt(this.IDAulas);
            dos.writeInt(this.IDUsuarios);
            dos.writeInt(this.IDServicos);
            dos.writeInt(this.IDMapas);
            dos.writeUTF(this.Descricao);
            dos.writeChar(this.Tipo);
            dos.writeInt(this.IDSalas);
            dos.writeInt(this.IDDisciplinas);
            dos.writeInt(this.IDMaterias);
            dos.writeInt(this.IDVeiculos);
            dos.writeUTF(this.Placa);
            dos.writeUTF(Util.ParseDateString(this.DataHoraAbertura));
            dos.writeUTF(Util.ParseDateString(this.DataHoraFechamento));
            dos.writeInt(this.IDColaboradoresInstrutor);
            dos.writeUTF(this.BiometriaInstrutorAbertura);
            dos.writeUTF(Util.ParseDateString(this.DataHoraInstrutorAbertura));
            dos.writeUTF(this.BiometriaInstrutorFechamento);
            dos.writeUTF(Util.ParseDateString(this.DataHoraInstrutorFechamento));
            dos.writeInt(this.IDColaboradoresDiretor);
            dos.writeUTF(this.BiometriaDiretorAbertura);
            dos.writeUTF(Util.ParseDateString(this.DataHoraDiretorAbertura));
            dos.writeUTF(this.BiometriaDiretorFechamento);
            dos.writeUTF(this.DataHoraDiretorFechamento);
            dos.writeUTF(this.MotivoAusencia);
            dos.writeUTF(Util.ParseDateString(this.DataHoraSincronizacao));
            dos.writeUTF(Util.ParseDateString(this.DataHoraEnvio));
            dos.writeInt(this.IdMapasPratico);

            return baos.toByteArray();
        }

        /// <summary>
        /// Fills this instance and returns it; properties outside the layout keep their current
        /// values.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
            this.IDAulas = dis.readInt();
            this.IDUsuarios = dis.readInt();
            this.IDServicos = dis.readInt();
            this.IDMapas = dis.readInt();
            this.Descricao = dis.readUTF();
            this.Tipo = dis.readChar();
            this.IDSalas = dis.readInt();
            this.IDDisciplinas = dis.readInt();
            this.IDMaterias = dis.readInt();
            this.IDVeiculos = dis.readInt();
            this.Placa = dis.readUTF();
            this.DataHoraAbertura = Util.ParseDateTime(dis.readUTF());
            this.DataHoraFechamento = Util.ParseDateTime(dis.readUTF());
            this.IDColaboradoresInstrutor = dis.readInt();
            this.BiometriaInstrutorAbertura = dis.readUTF();
            this.DataHoraInstrutorAbertura = Util.ParseDateTime(dis.readUTF());
            this.BiometriaInstrutorFechamento = dis.readUTF();
            this.DataHoraInstrutorFechamento = Util.ParseDateTime(dis.readUTF());
            this.IDColaboradoresDiretor = dis.readInt();
            this.BiometriaDiretorAbertura = dis.readUTF();
            this.DataHoraDiretorAbertura = Util.ParseDateTime(dis.readUTF());
            this.BiometriaDiretorFechamento = dis.readUTF();
            this.DataHoraDiretorFechamento = dis.readUTF();
            this.MotivoAusencia = dis.readUTF();
            this.DataHoraSincronizacao = Util.ParseDateTime(dis.readUTF());
            this.DataHoraEnvio = Util.ParseDateTime(dis.readUTF());
            this.IdMapasPratico = dis.readInt();

            return this;
        }

        #endregion serializacao

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDAulas;
        }

        public override void SetPK(int Valor)
        {
            IDAulas = Valor;
        }

        /// <summary>
        /// Returns all 29 properties in declaration order, ending with the three map ids.
        /// </summary>
        public override object[] GetValues()
        {
            object[] Arr = { IDAulas, IDUsuarios, IDServicos, IDMapas, Descricao, Tipo, IDSalas, IDDisciplinas,
                IDMaterias, IDVeiculos, Placa, DataHoraAbertura, DataHoraFechamento, IDColaboradoresInstrutor,
                BiometriaInstrutorAbertura, DataHoraInstrutorAbertura, BiometriaInstrutorFechamento, DataHoraInstrutorFechamento,
                IDColaboradoresDiretor, BiometriaDiretorAbertura, DataHoraDiretorAbertura, BiometriaDiretorFechamento,
                DataHoraDiretorFechamento, MotivoAusencia, DataHoraSincronizacao, DataHoraEnvio, IdMapasPratico,IdMapasAulas,IdMapasAulasPratico};

            return Arr;
        }

        /// <summary>
        /// The minute parameters are used as follows: Tempo_Maximo_Abertura is added to the
        /// scheduled time, Tempo_Maximo_Antecipar_Abertura is subtracted from it, and
        /// Tempo_Maximo_Fechamento is added to the closing time. DtConsiderar lets a caller test a
        /// chosen instant; null means the current local time.
        /// </summary>
        public static Int32 PodeAbrirAula(Aulas aula, Int32 id_origem, Int32 IDAulas, DateTime hora_aula_marcada, DateTime hora_aula_fechamento, Int32 Tempo_Maximo_Abertura, Int32 Tempo_Maximo_Fechamento, Int32 Tempo_Maximo_Antecipar_Abertura, DateTime? DtConsiderar = null)
        {

            if (DtConsiderar == null)
            {
                DtConsiderar = System.DateTime.Now;
            }
            // Final closing limit: a closing time of 14:50 with Tempo_Maximo_Fechamento 10 gives
            // 15:00. Parsing the int's own ToString returns the same value.
            DateTime Valida_hora_fechamento_completo = hora_aula_fechamento.AddMinutes(Int32.Parse(Tempo_Maximo_Fechamento.ToString()));
            // A null aula yields MinValue, which skips the closed-origin block below.
            DateTime AulaOrigem_DataHoraFechamento = aula?.DataHoraFechamento ?? DateTime.MinValue;

            // Latest instant of the opening window, e.g. a scheduled time of 14:00 with
            // Tempo_Maximo_Abertura 10 gives 14:10.
            DateTime hora_abertura2 = hora_aula_marcada.AddMinutes(Int32.Parse(Tempo_Maximo_Abertura.ToString()));

            bool OrigemBaixada = false;

            // TimeSpan(0, m, 0) accepts minute counts above 59, so 90 becomes 1h30.
            TimeSpan TimeSpanAbertura = new TimeSpan(0, Tempo_Maximo_Antecipar_Abertura, 0);

            // Any closing time set on aula blocks opening, whatever the clock says. The only
            // distinction is whether the AulasControl query returns clients: by IdMapasAulas for
            // 'T', by IdMapasAulasPratico otherwise.
            if (AulaOrigem_DataHoraFechamento > DateTime.MinValue)
            {
                if (aula.Tipo == 'T')
                {
                    if (new AulasControl().GetClientesNaoFecharamAulaTeorico(aula.IdMapasAulas).Count > 0)
                    {
                        return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_origem_encerrado_todos_presentes_ainda_abertura;

                    }
                }
                else
                {
                    if (new AulasControl().GetClientesNaoFecharamAulaPratico(aula.IdMapasAulasPratico).Count > 0)
                    {
                        return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_origem_encerrado_todos_presentes_ainda_abertura;

                    }
                }

                OrigemBaixada = true;
                return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_origem_encerrado;
            }


            // From here on the checks only run when aula is null or not closed. With IDAulas <= 0,
            // the window is [scheduled − anticipation, scheduled + Tempo_Maximo_Abertura]: for
            // 14:00, 15 and 10 it is 13:45–14:10 inclusive. At 13:40 none of the later checks
            // match, so the result is liberado.
            if (id_origem > 0 && IDAulas <= 0 && DtConsiderar >= (hora_aula_marcada - TimeSpanAbertura) && DtConsiderar <= hora_abertura2)
            {
                return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_origem_aberta;
            }

            // An instant past the opening window, e.g. 14:11 in the example, falls here. The Hour
            // > 0 test excludes the case where closing plus grace lands between 00:00 and 00:59;
            // the method then returns liberado.
            if (id_origem > 0 && IDAulas <= 0 && DtConsiderar >= hora_aula_marcada && DtConsiderar > hora_abertura2 && Valida_hora_fechamento_completo.Hour > 0)
            {
                return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_origem_aberta_atrasado;
            }
            // The remaining checks need IDAulas > 0. This one runs before the in-progress case, so
            // at exactly the closing time this result wins. With closing at 14:50 and a grace of
            // 10, any instant from 14:50 to 15:00 returns this value.
            if (id_origem > 0 && IDAulas > 0 && !OrigemBaixada && DtConsiderar <= Valida_hora_fechamento_completo && DtConsiderar >= hora_aula_fechamento)
            {
                return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_destino_encerrado;
            }

            // The lesson is in progress. This check is skipped when aula is null, because
            // DataHoraAbertura is read from it.
            if (id_origem > 0 && IDAulas > 0 && !OrigemBaixada && aula != null && DtConsiderar >= aula.DataHoraAbertura && DtConsiderar <= hora_aula_fechamento)
            {
                // Theory lessons look up clients by IdMapasAulas and others by
                // IdMapasAulasPratico; any client returned changes the result from
                // bloqueado_destino_aberta.
                if (aula.Tipo == 'T')
                {
                    if (new AulasControl().GetClientesNaoAbriramAulaTeorico(aula.IdMapasAulas).Count > 0)
                    {
                        return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_destino_aberta_todos_presentes_ainda_fecharam;

                    }
                }
                else
                {
                    if (new AulasControl().GetClientesNaoAbriramAulaPratico(aula.IdMapasAulasPratico).Count > 0)
                    {
                        return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_destino_aberta_todos_presentes_ainda_fecharam;

                    }
                }
                return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_destino_aberta;
            }
            // After closing plus grace, e.g. 15:01 in the example.
            if (id_origem > 0 && IDAulas > 0 && !OrigemBaixada && DtConsiderar > hora_aula_fechamento && DtConsiderar > Valida_hora_fechamento_completo)
            {
                return (int)EnumeradoresCnh.RetornoPodeAbirAula.bloqueado_destino_encerrado_aba;
            }


            // Reached when id_origem <= 0 or when no window matched. Examples are IDAulas > 0 with
            // the instant before both aula.DataHoraAbertura and closing, or a null aula with the
            // instant before closing.
            return (int)EnumeradoresCnh.RetornoPodeAbirAula.liberado;
        }
    }
}
