/*
 * Reorders a flattened cut tree, Dati.p_Taglio, in which each entry's c_Ident is its nesting
 * depth. For each level selected in Mask, the child groups under each parent cut are mirrored, and
 * when enough length is left over, a new cut holding that remainder is inserted at the start of
 * the mirrored block. Rielabora drives ApplicaMask, which calls SpeculareTagliInclusi for each
 * matching parent. That method in turn uses InversioneTagliInclusi to build the reversed order in
 * the TaglioSingoloTemp buffer and copy it back. Dati.n_NumTagli is the live count, and it changes
 * as entries are removed or inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DLL_DrawSheet.Strutture;


namespace DLL_DrawSheet
{
    public class DatiTaglio
    {
        private Main Owner;
        private Disegno Disegno;
        /// <summary>
        /// The entries in use are p_Taglio[0..n_NumTagli-1]; a parent's block is the run of
        /// following entries whose c_Ident is greater than its own.
        /// </summary>
        public DatiTaglioT Dati;
        private DataInversioneTagliInclusiT bDataInversioneTagliInclusi;
        /// <summary>
        /// Bit k of Mask selects mirroring at level k.
        /// </summary>
        private short Mask;
        private short Mode;
        /// <summary>
        /// Scratch buffer for the reordered list; Array.CopyTo throws if p_Taglio is longer than
        /// its 1000 slots.
        /// </summary>
        private TaglioSingoloT[] TaglioSingoloTemp;

        // aggiornamento per multithread luglio 2014  
        private List<TaglioSingoloT> ListTagli;


        public DatiTaglio(Main owner, Disegno disegno, DatiTaglioT dati, short mask, short mode)
	    {
            Owner = owner;
            Disegno = disegno;
            Dati = dati;
            Mask = mask;
            Mode = mode;

            bDataInversioneTagliInclusi = new DataInversioneTagliInclusiT(dati);

            ListTagli = new List<TaglioSingoloT>();

            TaglioSingoloTemp = new TaglioSingoloT[1000]; //array di comodo TaglioSingoloTemp
	    }


        /// <summary>
        /// The result of ApplicaMask is discarded and 1 is always returned.
        /// </summary>
        public int Rielabora()
        {
            ApplicaMask();
            return 1;
        }


        // converti_maschera
        //
        // Applica l'operazione di specchiatura alla lista di tagli indipendenti con livelli selezionati
        // tramite 'select_cut'.
        //
        // Nota : 
        //        Se non ci sono tagli indipendenti 
        //        aggiunge un unico taglio indipendente con il livello selezionato
        private int ApplicaMask()
        {
            short Semaforo;
            short iLevel;
            short ExitValue = 0;

            // A Mask of zero or less changes nothing and returns 0.
            if (Mask > 0)
            {
                for (iLevel = 0; iLevel < Main.GetMAX_IDENT_LEVEL; iLevel++)
                {
                    // Example: Mask 5 (binary 101) selects bits 0 and 2, giving root-level
                    // mirroring and then mirroring under every cut whose c_Ident is 1.
                    if (((Mask >> iLevel) & 1) == 1)
                    {
                        if (iLevel == 0) //caso zero
                        {
                            if (SpeculareTagliInclusi(-1) == -1) { ExitValue = -1; }
                        }
                        else // caso x,y,1,2,3,4,...
                        {
                            // The bound is reread on every pass, so inserts and removals made by
                            // SpeculareTagliInclusi change how far this scan reaches.
                            for (Semaforo = 0; Semaforo < Dati.n_NumTagli; Semaforo++)
                            {
                                if (Dati.p_Taglio[Semaforo].c_Ident == iLevel - 1)
                                {
                                    // A failure sets ExitValue to -1, but the remaining parents
                                    // are still processed.
                                    if (SpeculareTagliInclusi(Semaforo) == -1) { ExitValue = -1; }
                                }
                            }
                        }
                    }

                }
            }
            return ExitValue;

        }


        private int SpeculareTagliInclusi(int ind)

        {
            // start is the child level: the parent's level + 1, or 0 for the root.
            int start = ((ind >= 0) ? Dati.p_Taglio[ind].c_Ident + 1 : 0);
            if (ind < 0) ind = -1;

            int count, jp, jn, i;
           
            //prima cerco l'inizio dei tagli inclusi
            bool cond = (count = InversioneTagliInclusi(ind, 0, out jp, out i)) >= 0 && Dati.n_NumTagli < Main.GetMax_num_ident;
            // The inversion runs before the capacity test, so the list may already be reordered
            // when -1 is returned for a full list; jp receives the first included index and i the
            // last.
            if (!cond)
            {
                return -1;
            }
            else if (count == 0)
                return 0;

            // i2 is the last child-level entry in the parent's block, found by scanning forward
            // while levels stay at start or deeper.
            int i2 = TaglioUgualeLD(start, ind);

            TaglioSingoloT ts = new TaglioSingoloT();
            ts.p_Dato = new TaglioDatoT();
            // The remainder is the usable length for the level minus the child cuts summed back to
            // the parent; the call also refreshes Disegno.nearest_index.
            ts.p_Dato.d_Quota = quota_rimanente(start, i2);

            // When that last child has c_Mode 1, entries i2..i are dropped by moving the tail
            // down; for example, i2 = 4 and i = 6 removes three entries.
            if (Dati.p_Taglio[i2].c_Mode == 1)
            {
                //non c'è niente dopo il punto di inversione
                Sposta(ref Dati.p_Taglio, i + 1, i2, Dati.n_NumTagli + 1 - i);
                Dati.n_NumTagli -= (short) (i - i2 + 1);
            }
            // The remainder is recomputed after any removal, and a remainder of 1 or less adds no
            // cut.
            if (quota_rimanente(start, i2) <= 1) return 0;

            if (ts.p_Dato.d_Quota > 0)
            {
                // The new cut gets piece identifier -1 and the child level; n_Molt, p_Mola and
                // p_Sag keep the values of the fresh TaglioDatoT.
                ts.n_IdentificativoPezzo = -1;
                ts.c_Ident = (char)start;
                ts.c_Mode = (char)(ts.c_Mode | 1);

                int o = jp;

                int from = o + 1;
                int to = Dati.n_NumTagli + 1;

                // Opens a one-slot gap at jp by writing the n_NumTagli - jp entries from
                // TaglioSingoloTemp[jp] onward into p_Taglio[jp+1] onward; with n_NumTagli 5 and
                // jp 2, Temp[2..4] go to p_Taglio[3..5].
                List<TaglioSingoloT> subTagli = new List<TaglioSingoloT>(to);
                for (int j = o; j < to - from + o; j++)
                    subTagli.Add(TaglioSingoloTemp[j]);


                for (int j = 0; j < to - from; j++)
                    Copia(subTagli[j], ref Dati.p_Taglio[from + j]);

                // The new cut fills the gap field by field, and the count then grows by one.
                Dati.p_Taglio[jp].c_Ident = ts.c_Ident;
                Dati.p_Taglio[jp].c_Mode = ts.c_Mode;
                Dati.p_Taglio[jp].n_IdentificativoPezzo = ts.n_IdentificativoPezzo;
                Dati.p_Taglio[jp].p_Dato.d_Quota = ts.p_Dato.d_Quota;
                Dati.p_Taglio[jp].p_Dato.n_Molt = ts.p_Dato.n_Molt;
                Dati.p_Taglio[jp].p_Dato.p_Mola = ts.p_Dato.p_Mola;
                Dati.p_Taglio[jp].p_Dato.p_Sag = ts.p_Dato.p_Sag;

                Dati.n_NumTagli++;
            }

            return 0;
        }

        // *****************************
        //
        //           INVERSIONE
        //
        //  Applica l'algoritmo per definire i tagli inclusi da specchiare 
        //  a partire da quello d_CurrentVal cercando tagli uguali finché non si superano quelli inferiori
        //
        // ******************************
        int InversioneTagliInclusi(int ind, int mode, out int indStartTaglioIncl, out int indEndTaglioIncl)
        {
            int i = 0, contat, flag;
            int numInversioni = 0;
         
            try
            {

                // ident is the child level and level is the parent level, which is -1 for the
                // root.
                int ident = (ind >= 0) ? Dati.p_Taglio[ind].c_Ident + 1 : 0;
                int level = (ind >= 0) ? Dati.p_Taglio[ind].c_Ident : -1;

                indStartTaglioIncl = -1;
                indEndTaglioIncl = -1;

                if (ind < 0) ind = -1;

                if (ind >= 0)
                {
                    if (!(Dati.p_Taglio[ind].c_Ident < Main.GetMAX_IDENT_LEVEL)) return -1;
                }

                int ret = 0;

                // This is the first child-level entry after the parent; if there is none, there is
                // nothing to mirror and 0 is returned.
                ret = TaglioUgualeVD(ident, ind);
                if (ret == -1) return 0;

                // A multiplier entry directly before a cut belongs to that cut, so each group
                // start steps back one to include it; the same rule recurs below.
                if (ret > 0) if (Owner.GetUtilita.isMolt(Dati.p_Taglio[ret - 1].c_Ident)) ret--;
                contat = ind + 1;

                // Any sag or diagonal cut between the parent and its first child aborts the call
                // with -1.
                for (; contat < ret; contat++)
                    if ((Owner.GetUtilita.isSag(Dati.p_Taglio[contat].c_Ident)) || (Owner.GetUtilita.isDiag(Dati.p_Taglio[contat].c_Ident)))
                        return -1;

                int num_a = ret;

                // The block ends at the first following entry at the parent's level or shallower,
                // or at the list end; stepping back over that entry's multiplier and then one more
                // gives num_b, the last included entry.
                ret = TaglioInfUgualeVD(level, ind);
                if (ret == -1) ret = Dati.n_NumTagli;

                if (Owner.GetUtilita.isMolt(Dati.p_Taglio[ret - 1].c_Ident))  ret--;
                ret--;

                int num_b = ret;

                // The buffer starts as a copy of the list with num_a..num_b removed, by moving the
                // tail down to num_a.
                Dati.p_Taglio.CopyTo(TaglioSingoloTemp, 0);
                Sposta(ref TaglioSingoloTemp, num_b + 1, num_a, Dati.n_NumTagli + 1 - num_b);

                flag = num_a;
                // The first child group runs to just before the next entry at child level or
                // shallower, minus that entry's multiplier; if there is no such entry, it runs to
                // num_b.
                ret = TaglioInfUgualeVD(ident, Owner.GetUtilita.isMolt(Dati.p_Taglio[flag].c_Ident) ? flag + 1 : flag);
                if (ret == -1) ret = num_b; else
                {
                    if (Owner.GetUtilita.isMolt(Dati.p_Taglio[ret - 1].c_Ident))  ret--;
                    ret--;
                }

                contat = flag;
                i = num_a;
                // The group is written from num_a onward, and each entry opens its own slot by
                // shifting the buffer right by one.
                for (; contat <= ret; contat++, i++)
                {
                    Sposta(ref TaglioSingoloTemp, i, i + 1, Dati.n_NumTagli + 1 - i);
                    Copia(Dati.p_Taglio[contat], ref TaglioSingoloTemp[i]);
                }
                           
              	numInversioni++;
                // Each later sibling group is inserted at num_a again, ahead of the earlier ones,
                // so children A, B, C end up as C, B, A; numInversioni counts the groups.
                while ((flag = this.TaglioUgualeVD(ident, ret)) != -1)
                {
                    if (Owner.GetUtilita.isMolt(Dati.p_Taglio[flag - 1].c_Ident))  flag--;

                    {
                        int ret2 = TaglioInfUgualeVD(ident, Owner.GetUtilita.isMolt(Dati.p_Taglio[flag].c_Ident) ? flag + 1 : flag);
                        if (ret2 == -1) ret = num_b; else
                        {
                            if (Owner.GetUtilita.isMolt(Dati.p_Taglio[ret2 - 1].c_Ident)) ret2--;
                            ret = ret2 - 1;
                        }
                    }

                    contat = flag;
                    i = num_a;
                    for (; contat <= ret; contat++, i++)
                    {
                        Sposta(ref TaglioSingoloTemp, i, i + 1, Dati.n_NumTagli + 1 - i);
                        Copia(Dati.p_Taglio[contat], ref TaglioSingoloTemp[i]);
                    }
                    numInversioni++;
                }
                // The whole reordered buffer is copied back over p_Taglio.
                TaglioSingoloTemp.CopyTo(Dati.p_Taglio, 0);

                // SpeculareTagliInclusi passes 0, so n_Modified is set to 0 on that path.
                Dati.n_Modified = (mode == 0) ? (short)0 : (short)1;

                //correttore migliorativo 15/4/11
                // indSTaglioIncl -> restituisce il primo taglio incluso
                // indETaglioIncl -> restituisce l'ultimo taglio incluso
                indStartTaglioIncl = num_a;
                indEndTaglioIncl = num_b;
                //fine correttore migliorativo 15/4/11

            }
            catch (Exception)
            {
                throw;
            }
            return numInversioni;
        }



        /// <summary>
        /// Buffers numElementi entries from daIndice before writing them from aIndice, so
        /// overlapping ranges copy correctly in either direction; slots past the written range keep
        /// their old values.
        /// </summary>
        private void Sposta(ref TaglioSingoloT[] tagli, int daIndice, int aIndice, int numElementi)
        {
            List<TaglioSingoloT> subTagli = new List<TaglioSingoloT>(numElementi);
            for (int j = daIndice; j < numElementi + daIndice; j++)
                subTagli.Add(tagli[j]);

            for (int j = 0; j < numElementi; j++)
                Copia(subTagli[j], ref tagli[aIndice + j]);
        }

        /// <summary>
        /// Copies fields into the destination and its existing p_Dato instead of assigning p_Dato
        /// itself.
        /// </summary>
        private void Copia(TaglioSingoloT tsOrig, ref TaglioSingoloT tsDest)
        {
            tsDest.c_Ident = tsOrig.c_Ident;
            tsDest.c_Mode = tsOrig.c_Mode;
            tsDest.n_IdentificativoPezzo = tsOrig.n_IdentificativoPezzo;
            tsDest.p_Dato.d_Quota = tsOrig.p_Dato.d_Quota;
            tsDest.p_Dato.n_Molt = tsOrig.p_Dato.n_Molt;
            tsDest.p_Dato.p_Mola = tsOrig.p_Dato.p_Mola;
            tsDest.p_Dato.p_Sag = tsOrig.p_Dato.p_Sag;
        }


        /// <summary>
        /// Scans forward from index+1 past deeper entries and returns the first entry that is not
        /// deeper if it is exactly at lev, else -1; an index of -1 starts at 0. For example, levels
        /// [3,3,2] with lev 2 give the position of the 2, while [3,1] gives -1.
        /// </summary>
        private int TaglioUgualeVD(int lev, int index)
        {
            do
            {
            } while ((++index < Dati.n_NumTagli) && Dati.p_Taglio[index].c_Ident > lev);
            if ((index < Dati.n_NumTagli) && (Dati.p_Taglio[index].c_Ident == lev))
                return index;
            else
                return -1;
        }

        /// <summary>
        /// Same scan, but it accepts any level up to lev, so it finds where a block ends.
        /// </summary>
        private int TaglioInfUgualeVD(int lev, int index)
        {
            do
            {
            } while ((++index < Dati.n_NumTagli) && Dati.p_Taglio[index].c_Ident > lev);
            if ((index < Dati.n_NumTagli) && (Dati.p_Taglio[index].c_Ident <= (lev)))
                return index;
            else
                return -1;
        }

        private int TaglioUgualeLD(int lev, int index)
        {
            return TaglioUgualeLDFromTo(lev, index, Dati.n_NumTagli);
        }

        /// <summary>
        /// Walks forward while levels stay at lev or deeper and below To, remembering the last
        /// entry exactly at lev; levels [1,2,1,0] with lev 1 give the second 1.
        /// </summary>
        private int TaglioUgualeLDFromTo(int lev, int index, int To)
        {
            int ilev = 0;
            int ind = -1;

            while (((index = index + 1) < To) && ((ilev = Dati.p_Taglio[index].c_Ident) >= lev))
            {
                if (ilev == lev) ind = index;
            }
            return ind;
        }

        // ********************************
        // 
        // CALCOLA LA QUOTA RIMANENTE PER UN DETERMINATO INDICE
        //
        // ********************************
        private double quota_rimanente(int ident, int index)
        {
            double primact = quotaUtile(ident, index);

            primact -= somma_livello(ident, index, 1);

            return primact;
        }

        /// <summary>
        /// Levels 0 and 1 use the sheet's X or Y size minus the matching trim; deeper levels take
        /// the quota of the nearest earlier entry at level ident-2.
        /// </summary>
        private double quotaUtile(int ident, int index)
        {
            double primact;
            if (ident == 0)
            {
                primact = Dati.d_XPrim - Dati.d_SbordX;
            }
            else if (ident == 1)
                primact = Dati.d_YPrim - Dati.d_SbordY;
            else
                primact = Dati.p_Taglio[TaglioUgualeVP(ident - 2, index)].p_Dato.d_Quota;

            return primact;
        }

        // **************************************
        //  FUnZIONE somma_livello  =>  SOMMA I LIVEL DI TAGLIO QUAATOQ
        // **************************************
        private double somma_livello( int level, int index, int somma_primo )
        {
            int n;
            double qs = 0;

            // While walking backward, the highest-index same-level entry is stored under level,
            // and the shallower entry that stops the walk is stored under level-1.
            Disegno.nearest_index[level] = -1;	// inizializza il nearest index a -1 per il successivo cut

            while (index >= 0)
            {
                char ident;
                if ((ident = Dati.p_Taglio[index].c_Ident) == level)
                {
                    if (Disegno.nearest_index[level] < 0)
                        Disegno.nearest_index[level] = index; // salva indice per uso successivo
                    // When somma_primo is 0, only the first same-level entry is skipped.
                    if (somma_primo != 0)
                    {
                        if (index != 0 && Owner.GetUtilita.isMolt(Dati.p_Taglio[index - 1].c_Ident))
                            n = Dati.p_Taglio[index - 1].p_Dato.n_Molt;
                        else
                            n = 1;
                        // Example: walking back past a level-2 quota of 100 preceded by a
                        // multiplier with n_Molt 3, then a level-2 quota of 50, then a level-1
                        // entry, gives 100*3 + 50 = 350.
                        qs += Dati.p_Taglio[index].p_Dato.d_Quota*n;
                    }
                    somma_primo = 1;
                }
                else if (ident < level)
                {
                    Disegno.nearest_index[level - 1] = index;		// salva indice per uso successivo
                    break;
                }
                index--;
            }

            return qs;
        }

        /// <summary>
        /// Backward counterpart of TaglioUgualeVD: it skips deeper entries and accepts only an
        /// exact level match.
        /// </summary>
        private int TaglioUgualeVP(int lev, int index)
        {
            do
            {
            } while ((--index >= 0) && Dati.p_Taglio[index].c_Ident > lev);
            if ((index >= 0) && (Dati.p_Taglio[index].c_Ident == lev))
                return index;
            else
                return -1;
        }

    }
}
