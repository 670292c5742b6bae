using System;
using System.Linq;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library
{
    public class Comparator
    {
        #region Klasa: Comparator

        /// <summary>
        /// Values start at 1, so a default (0) element of Result[] is none of these outcomes.
        /// </summary>
        public enum Result { OK = 1, BAD = 2, NADM = 3, BRAK = 4 }
        #endregion

        #region Porownanie wszystkich grup, czyli klasa działająca na STRINGach


        /// <summary>
        /// Funkcja porównująca grupę uczestnika z grupę z pliku RESULTS
        /// </summary>
        /// <param name="userGroup">Grupa uczestnika</param>
        /// <param name="group">Grupa z pliku RESULTS</param>
        /// <param name="result">Tablica wynikowa</param>
        /// <param name="diffMap">Mapa "podkreślająca" błędy</param>
        /// <returns>Ilość błędów</returns>
        public static int Compare(string userGroup, string group, out Result[] result, out string diffMap)
        {
            // Wyjątki:
            if (userGroup == "")
            {
                // W razie pusej podanej grupy od razu zwracamy wynik 
                result = new Result[group.Length];
                // Every reference character is missing. Example: reference "abcdefg" against ""
                // gives seven BRAK entries and returns 5, not 7.
                for (int i = 0; i < result.Length; i++)
                    result[i] = Result.BRAK;

                diffMap = result.GetDifferentMap(userGroup);
                // ale błąd maksymalnie 5
                if (result.Length <= 5)
                    return result.Length;
                else
                    return 5;
            }
            else if (group == "")
            {
                // Every user character is extra. Both strings empty takes the first branch and
                // returns 0 with an empty array.
                result = new Result[userGroup.Length];
                for (int i = 0; i < result.Length; i++)
                    result[i] = Result.NADM;

                diffMap = result.GetDifferentMap(userGroup);
                // ale błąd maksymalnie 5
                if (result.Length <= 5)
                    return result.Length;
                else
                    return 5;
            }
            int err = 0;
            int errTmp = 0;
            
            // "Zmienne" 
            Result[] resArr = null;
            int resLen = 0;
            Result[] res = null;
                
            // A match is taken at once, without trying extra or missing alignments, and adds no
            // error.
            if (userGroup[0] == group[0])
            {
                errTmp = 0;
                errTmp += Compare(userGroup.Substring(1), group.Substring(1), out resArr, out diffMap);
                // resLen keeps the BAD tail length for the tie-break against the NADM candidate.
                resLen = resArr.Length;
                res = new Result[1 + resLen];
                res[0] = Result.OK;
                for (int i = 0; i < resArr.Length; i++)
                    res[i + 1] = resArr[i];

                err = errTmp;
                result = res;
            }
            else
            { // grupy sie nie zgadzaja (czyli mamy co najmniej 1 blad)
                // A mismatch costs 1 whichever alignment is chosen. The three recursive calls
                // below make the work grow roughly threefold per mismatched position.
                errTmp = 1;
                // Each returned error count is already capped at 5, so branches whose true counts
                // pass 5 compare as equal and fall to the length tie-break.
                errTmp += Compare(userGroup.Substring(1), group.Substring(1), out resArr, out diffMap);
                resLen = resArr.Length;
                res = new Result[1 + resLen];
                res[0] = Result.BAD;
                for (int i = 0; i < resArr.Length; i++)
                    res[i + 1] = resArr[i];
                
                err = errTmp;
                result = res;

                // Uzytkownik wstawil but jendak za wiele znakow (NADMIAR)
                errTmp = 1;
                // Drops one user character but keeps the whole reference, so the user's first
                // character counts as an extra (NADM).
                errTmp += Compare(userGroup.Substring(1), group, out resArr, out diffMap);

                res = new Result[1 + resArr.Length];
                res[0] = Result.NADM;
                for (int i = 0; i < resArr.Length; i++)
                    res[i + 1] = resArr[i];

                if (err > errTmp)
                {
                    err = errTmp;
                    result = res;
                }
                // Ties are decided by result length: the NADM alignment replaces the current one
                // only if its tail is shorter than the BAD tail measured in resLen.
                if ((err == errTmp) && (resLen > resArr.Length))
                {
                    result = res;
                }
                
                // Wzielismy wiecej znakow, niz podal uzytkownik! BRAKUJE!
                resLen = resArr.Length;
                errTmp = 1;
                // Keeps the whole user group and drops one reference character, so the reference's
                // first character counts as missing (BRAK).
                errTmp += Compare(userGroup, group.Substring(1), out resArr, out diffMap);
                
                res = new Result[1 + resArr.Length];
                res[0] = Result.BRAK;
                for (int i = 0; i < resArr.Length; i++)
                    res[i + 1] = resArr[i];

                if (err > errTmp)
                {
                    err = errTmp;
                    result = res;
                }
                // On a tie in errors, the BRAK alignment wins only if its tail is shorter than the
                // NADM tail stored in resLen just above.
                if ((err == errTmp) && (resLen > resArr.Length))
                {
                    result = res;
                }
            }
            // The map is rebuilt from the final chosen result. The diffMap values from the
            // recursive calls are discarded.
            diffMap = result.GetDifferentMap(userGroup);
            if (err <= 5)
                return err;
            else
                return 5;
        }

        #region OLD
        /// <summary>
        /// Stara wersja
        /// 
        /// Główny problem ze starym algorytmem: zakładałem, że "rozjechanie" stringów może nastąpić JEDNOCZEŚNIE. 
        /// Dla grupy "a"       i       "aa"    jest to poprawne                            (pierwszy znak tak samo, drugi tylko w jednej grupie)
        ///     lub         "bb"        "b"                                                 (pierwszy znak tak samo, drugi tylko w jednej grupie)
        /// Zbiór poprawnych odpowiedzi nie jest jednak zbiorem pustym              
        /// W przypadku           "ab"        "aa" zbiór poprawnych odpowiedzi nadal nie jest pusty.
        /// Zależy to od tego, czy używamy pierwszego "a", czy drugiego "a" w "aa"      (pierwszy znak tak samo, kolejne dlugosci orginalnych stringow iterujemy niezależnie)
        /// 
        /// Użytkownicy właśnie testują mój program ersatz i najwidoczniej muszę znaleźć sposób na rekurencyjne badanie "którędy lepiej iść"
        /// </summary>
        [Obsolete("Stara wersja", true)]
        public static int Compare_old(string userGroup, string group, out bool[] result)
        {
            // Jeżeli podali nam jakieś głupoty, to zwracamy grupę null i nic więcej 
            if (userGroup == "" || group == "")
            {
                result = null;
                return 0;
            }
            // Holds one flag per user character saying whether it matched. The method returns the
            // number of matches, not errors.
            result = new bool[userGroup.Length];
            bool[] result_array = null;
            int ilosc = 0;
            int iloscA = 0;

            char first = userGroup.ElementAt(0);
            string before = userGroup.Substring(1);
            bool found = false;

            // Tries each reference position as the partner of the user's first character and stops
            // after the first iteration that found a match.
            for (int i = 0; i < group.Length; i++)
            {
                if (found)
                {
                    break;
                }
                iloscA = 0;
                char firstA = group.ElementAt(i);
                string beforeA = group;

                if (first == firstA)
                {
                    found = true;
                    iloscA = 1;
                    beforeA = group.Substring(i + 1);
                }
                else { found = false; } // z tym jeszcze nie jestem pewny

                // When either remainder is empty, only the first character's match can count.
                if ((before.Length > 0) && (beforeA.Length > 0)) // Nie sprawdzamy grupy o pustej długości, tylko proste, puste wartości
                {
                    int ilosc2 = Compare_old(before, beforeA, out result_array); // rekurencja - wywyłuje samą siebie
                    iloscA += ilosc2;
                    // Keeps the split that gives the most matches. Ties keep the earlier one.
                    if (ilosc < iloscA)
                    {
                        ilosc = iloscA;
                        result[0] = found;
                        for (int j = 1; j < userGroup.Length; j++)
                        {
                            result[j] = result_array[j - 1];
                        }
                    }
                }
                else
                {
                    if (ilosc < iloscA)
                    {
                        result[0] = found;
                        ilosc = iloscA;
                    }

                }


            }
            return ilosc;
        }
        #endregion
        #endregion
    }
}
