/*
 * Finds which piece of the current cut plan contains a given point. WhatPieceClick reads the cut
 * data from Main and clears the result fields of the caller's pieceClicked. It then hands
 * enumPieceClicked to Disegno as a svil_func callback. FindBlank walks the cuts and asks Disegno
 * to develop each qualifying one. The callback tests each piece rectangle against the point,
 * records a hit in the shared piece field, and that field is copied back to the caller.
 */
using System;
using DLL_DrawSheet.Strutture;

namespace DLL_DrawSheet
{
    public class FindCoords
    {
        pieceClicked piece;
        DatiTaglioT datiT;
        Main paintDll;
        Utilita utils = new Utilita();
        Disegno disegno = new Disegno();

        public FindCoords(Main paintDll_)
        {
            this.paintDll = paintDll_;
        }

        public void WhatPieceClick(ref pieceClicked pieceC) 
        {
            this.datiT = this.paintDll.GetDatiTaglio();
            // Kept in a field because the callback has no parameter for it; the copy goes back to
            // pieceC only at the end.
            this.piece = pieceC;

            // Only the result fields are cleared; xToSearch and yToSearch keep the caller's point.
            piece.Found = false;
            piece.ident = '\0';
            piece.index = 0;
            piece.xBottom = 0.0f;
            piece.xTop = 0.0f;
            piece.yLeft = 0.0f;
            piece.yRight = 0.0f;

            Disegno.svil_func func = new Disegno.svil_func(this.enumPieceClicked);
            disegno.SetDatiTaglio(this.datiT); 
            FindBlank(ref func);
            pieceC = piece;
        }

        private void FindBlank(ref Disegno.svil_func func)
        {
            char ident;
            Int16 index;
            for (index = 0; index < this.datiT.n_NumTagli; index++)
            {
                // Scanning stops as soon as sviluppa_ident returns -1, the value enumPieceClicked
                // gives on a hit.
                if (utils.isOrtog(ident = this.datiT.p_Taglio[index].c_Ident))
                    if (disegno.taglioUgualeVD(ident + 1, index) < 0) 
                        if (disegno.sviluppa_ident(index, ref func) == -1)
                            return;
            }
        }

        int enumPieceClicked(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            double Xa, Ya, Xb, Yb;
            Char ident = this.datiT.p_Taglio[index].c_Ident;
            double ext_Quota = this.datiT.p_Taglio[index].p_Dato.d_Quota;
            double q, ar;
            // Odd ident codes lay the piece along X, even ones along Y. Example: ident 1, arrivo
            // 500, lunghezza 200, quota 300 and cut quota 100 give X 300..500 and Y 200..300.
            if ((ident & 1) != 0)
            {
                Xa = arrivo - lunghezza;
                Ya = quota - ext_Quota;
                Xb = arrivo;
                Yb = quota;

                q = lunghezza;
                ar = ext_Quota;
            }
            else
            {
                Xa = quota - ext_Quota;
                Ya = arrivo - lunghezza;
                Xb = quota;
                Yb = arrivo;

                q = ext_Quota;
                ar = lunghezza;
                            
            }

            // Lower edges are inclusive and upper edges exclusive, so a point on a shared border
            // falls in one piece only.
            if ((Xa <= piece.xToSearch) && (Xb > piece.xToSearch) &&
                (Ya <= piece.yToSearch) && (Yb > piece.yToSearch))
            {
                piece.Found = true;
                piece.ident = ident;
                piece.index = index;
                piece.xBottom = Xa;
                piece.xTop = Xb;
                piece.yLeft = Ya;
                piece.yRight = Yb;
                return -1;
            }
            else return 0;
        }



    }
}
