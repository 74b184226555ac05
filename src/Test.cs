/*
 * Start runs two small console-style exercises and writes their results to Unity's log: the binary
 * digits of 99, and the x and y of cell 12 on a square spiral around cell 0. Both use fixed local
 * values, so each start prints the same lines.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Test : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        desarrollo();
        Coordinates();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Builds the binary form by repeated halving, putting each remainder in front of the string.
    /// For 99 the remainders are 1,1,0,0,0,1,1, giving 1100011.
    /// </summary>
    public  void desarrollo()
        {
            string cad = "";
            int resto;
            int numero = 99;
            while (numero > 0)
            {
                resto = numero % 2;
                numero /= 2;
                cad = resto.ToString() + cad;
            }
            print(cad);
        }
    public static void Coordinates()
        {
            int longitud;
            const int CASILLAS_P_L = 8;
            int casilla;
            int C_V = 0, C_H = 0, punto_seleccionado = 12;
            bool coordenadasEncontradas = false;
            print("Determinar coordenadas de un punto");
            if(punto_seleccionado == 0)
            {
                 print("{0,0}");
            } else
            {
                // Ring k holds 8k cells, and C_H adds 1, 2, 3 and so on, so C_H times 8 counts the
                // cells in rings 1 to C_V. For 12 the loop stops at C_V 2 and C_H 3, since 24
                // cells reach past 12.
                while(punto_seleccionado > C_H * CASILLAS_P_L)
                {
                    C_V += 1;
                    C_H += C_V ;    
                }
            }

            longitud = C_V;
            // Dropping the last ring's share makes casilla the ring's first number: for 12, C_H
            // falls to 1 and casilla to 9.
            C_H -= longitud;
            casilla = C_H * CASILLAS_P_L + 1;




            int y = longitud;

            // The top edge is walked at y equal to the ring. For 12, cells 9 to 12 sit at x -1 to
            // 2, so the walk stops at x 2, y 2.
            int x_casilla = longitud * -1 + 1;
            for (; x_casilla <= longitud; x_casilla++) {
                if (casilla == punto_seleccionado)
                {
                    coordenadasEncontradas = true;
                    break;
                } 
                casilla++;
                
            }
            if (coordenadasEncontradas == false) {
                // Undoes the loop's step past the corner, so the corner cell also starts the next
                // edge.
                casilla--;
                x_casilla--;
                for (; y >= -longitud; y--) {
 
                    if (casilla == punto_seleccionado)
                    {
                        coordenadasEncontradas = true;
                        break;
                    }
                    casilla++;
                    
                }
            }
            if (coordenadasEncontradas == false) {
                casilla--;
                y++;
                for (; x_casilla >= -longitud; x_casilla--) {
                    if (casilla == punto_seleccionado)
                    {
                        coordenadasEncontradas = true;
                        break;
                    }
                    casilla++;
                    
                    
                }
            }
            if (coordenadasEncontradas == false) {
                casilla--;
                x_casilla++;
                for (; y <= longitud; y++) {
                    if (casilla == punto_seleccionado)
                    {
                        coordenadasEncontradas = true;
                        break;
                    }
                    casilla++;
                    
                    
                }
            }
            
            // Prints y after the letter x and x_casilla after the letter y; for 12 this gives
            // x2y2.
            print("x" + y + "y" + x_casilla );
            print("Presionar cualquier tecla vovler al menu");
            print("");

        } 

}
