/*
 * Serves a fixed catalogue of 54 quoted passages, numbered 0 to 53, plus one fallback passage.
 * Each is returned as the quoted text followed by its book, chapter and verse reference. One
 * instance field remembers the last position handed out. The parameterless method steps through it
 * in order, the random method jumps it to a random spot, and the indexed lookup resets it whenever
 * the index falls outside the catalogue. Calls on the same instance therefore affect one another,
 * so a random pick changes where the next sequential call continues.
 */
using System;

namespace Telnevo.Utilerias
{
    public class clsCitasBiblicas
    {
        /// <summary>
        /// Position of the last passage returned. Starting at -1 makes the first sequential call
        /// land on case 0. The indexed lookup sets it back to -1 whenever it reaches the fallback,
        /// and that reset is what makes the sequence wrap around.
        /// </summary>
        private int indice = -1;

        /// <summary>
        /// Advances the shared position and looks it up. On a new instance, calls 1 to 54 return
        /// cases 0 to 53. Call 55 moves the position to 54, which no case matches, so the fallback
        /// is returned and the position resets to -1; call 56 starts again at case 0. The full
        /// cycle is therefore 55 passages long.
        /// </summary>
        public string obtenerCita()
        {
            indice++;
            return obtenerCita(indice);
        }


        /// <summary>
        /// Random.Next excludes its upper bound, so the pick is an index from 0 through 52. The
        /// pick is also stored as the shared position: if this returns case 10, the next
        /// obtenerCita() call returns case 11.
        /// </summary>
        public string obtenerCitaRandom()
        {
            Random rnd = new Random();
            indice = rnd.Next(0, 53);
            return obtenerCita(indice);
        }

        /// <summary>
        /// Maps an index to its passage; only 0 through 53 have a case. Any other value, negative
        /// or too large, falls through to the fallback after the switch. An in-range index leaves
        /// the shared position untouched, so obtenerCita(7) followed by obtenerCita() still
        /// continues from wherever the sequence was.
        /// </summary>
        public string obtenerCita(int ind)
        {
            // Each returned string embeds escaped double quotes around the passage, so callers get
            // the quote marks as part of the text. A multi-verse reference such as 24:10-12 stays
            // inside one case and counts as one position.
            switch (ind)
            {
                // First passage of every cycle: the first sequential call on a new instance
                // returns it, and so does the first sequential call after each wrap.
                case 0:
                    return "\"No debáis a nadie nada, sino el amaros unos a otros; porque el que ama al prójimo, ha cumplido la ley.\" Romanos 13:8";
                case 1:
                    return "\"Tesoro precioso y aceite hay en la casa del sabio; Mas el hombre insensato todo lo disipa.\" Proverbios 21:20";

                case 2:
                    return "\"Pues si en las riquezas injustas no fuisteis fieles, ¿quién os confiará lo verdadero?\" Lucas 16:11";
                case 3:
                    return "\"El bueno dejará herederos a los hijos de sus hijos; Pero la riqueza del pecador está guardada para el justo.\" Proverbios 13:22";

                case 4:
                    return "\"Porque donde esté vuestro tesoro, allí estará también vuestro corazón.\" Mateo 6:21";
                case 5:
                    return "\"Dad, y se os dará; medida buena, apretada, remecida y rebosando darán en vuestro regazo; porque con la misma medida con que medís, os volverán a medir.\" Lucas 6:38";

                case 6:
                    return "\"Sean vuestras costumbres sin avaricia, contentos con lo que tenéis ahora; porque él dijo: No te desampararé, ni te dejaré;\" Hebreos 13:5";
                case 7:
                    return "\"Y les dijo: Mirad, y guardaos de toda avaricia; porque la vida del hombre no consiste en la abundancia de los bienes que posee.\" Lucas 12:15";

                case 8:
                    return "\"La bendición de Jehová es la que enriquece, Y no añade tristeza con ella.\" Proverbios 10:22";
                case 9:
                    return "\"El rico se enseñorea de los pobres, Y el que toma prestado es siervo del que presta.\" Proverbios 22:7";

                case 10:
                    return "\"Señor, delante de ti están todos mis deseos, Y mi suspiro no te es oculto.\" Salmos 38:9";
                case 11:
                    return "\"Mejor es reprensión manifiesta Que amor oculto.\" Proverbios 27:5";

                case 12:
                    return "\"Porque nada hay encubierto, que no haya de descubrirse; ni oculto, que no haya de saberse.\" Lucas 12:2";
                case 13:
                    return "\"El que ama el dinero, no se saciará de dinero; y el que ama el mucho tener, no sacará fruto. También esto es vanidad.\" Eclesiastés 5:10";

                case 14:
                    return "\"Las riquezas de vanidad disminuirán; Pero el que recoge con mano laboriosa las aumenta.\" Proverbios 13:11";
                case 15:
                    return "\"También le preguntaron unos soldados, diciendo: Y nosotros, ¿qué haremos? Y les dijo: No hagáis extorsión a nadie, ni calumniéis; y contentaos con vuestro salario.\" Lucas 3:14";

                case 16:
                    return "\"porque raíz de todos los males es el amor al dinero, el cual codiciando algunos, se extraviaron de la fe, y fueron traspasados de muchos dolores.\" 1 Timoteo 6:10";
                case 17:
                    return "\"Cuando haya en medio de ti menesteroso de alguno de tus hermanos en alguna de tus ciudades, en la tierra que Jehová tu Dios te da, no endurecerás tu corazón, ni cerrarás tu mano contra tu hermano pobre,\" Deuteronomio 15:7";

                case 18:
                    return "\"Entonces Pedro le dijo: Tu dinero perezca contigo, porque has pensado que el don de Dios se obtiene con dinero.\" Hechos 8:20";
                case 19:
                    return "\"Porque ¿quién de vosotros, queriendo edificar una torre, no se sienta primero y calcula los gastos, a ver si tiene lo que necesita para acabarla?\" Lucas 14:28";

                case 20:
                    return "\"Pues aun vuestros cabellos están todos contados.\" Mateo 10:30";
                case 21:
                    return "\"Si fueres flojo en el día de trabajo, Tu fuerza será reducida. Libra a los que son llevados a la muerte; Salva a los que están en peligro de muerte. Porque si dijeres: Ciertamente no lo supimos, ¿Acaso no lo entenderá el que pesa los corazones? El que mira por tu alma, él lo conocerá, Y dará al hombre según sus obras.\" Proverbios 24:10-12";

                case 22:
                    return "\"Sabiduría ante todo; adquiere sabiduría; Y sobre todas tus posesiones adquiere inteligencia. Engrandécela, y ella te engrandecerá; Ella te honrará, cuando tú la hayas abrazado. Adorno de gracia dará a tu cabeza; Corona de hermosura te entregará.\" Proverbios 4:7-9";
                case 23:
                    return "\"Porque ¿qué aprovechará al hombre, si ganare todo el mundo, y perdiere su alma? ¿O qué recompensa dará el hombre por su alma?\" Mateo 16:26";

                case 24:
                    return "\"Pero sea vuestro hablar: Sí, sí; no, no; porque lo que es más de esto, de mal procede.\" Mateo 5:37";
                case 25:
                    return "\"Como perro que vuelve a su vómito, Así es el necio que repite su necedad.\" Proverbios 26:11";

                case 26:
                    return "\"En el barbecho de los pobres hay mucho pan; Mas se pierde por falta de juicio.\" Proverbios 13:23";
                case 27:
                    return "\"Nunca se aparten de ti la misericordia y la verdad; Átalas a tu cuello, Escríbelas en la tabla de tu corazón;\" Proverbios 3:3";

                case 28:
                    return "\"Y si supieseis qué significa: Misericordia quiero, y no sacrificio, no condenaríais a los inocentes;\" Mateo 12:7";
                case 29:
                    return "\"Enséñanos de tal modo a contar nuestros días, Que traigamos al corazón sabiduría.\" Salmos 90:12";

                case 30:
                    return "\"La blanda respuesta quita la ira; Mas la palabra áspera hace subir el furor.\"Proverbios 15:1";
                case 31:
                    return "\"Porque cualquiera que se enaltece, será humillado; y el que se humilla, será enaltecido.\" Lucas 14:11";

                case 32:
                    return "\"aprended a hacer el bien; buscad el juicio, restituid al agraviado, haced justicia al huérfano, amparad a la viuda.\" Isaías 1:17";
                case 33:
                    return "\"Y todo lo que hagáis, hacedlo de corazón, como para el Señor y no para los hombres;\" Colosenses 3:23";

                case 34:
                    return "\"Porque ¿qué aprovechará al hombre si ganare todo el mundo, y perdiere su alma?\" Marcos 8:36";
                case 35:
                    return "\"Sino acuérdate de Jehová tu Dios, porque él te da el poder para hacer las riquezas, a fin de confirmar su pacto que juró a tus padres, como en este día.\" Deuteronomio 8:18";

                case 36:
                    return "\"La mano negligente empobrece; Mas la mano de los diligentes enriquece.\" Proverbios 10:4";
                case 37:
                    return "\"Muchos pensamientos hay en el corazón del hombre; Mas el consejo de Jehová permanecerá.\" Proverbios 19:21";

                case 38:
                    return "\"No intentes mal contra tu prójimo Que habita confiado junto a ti.\" Proverbios 3:29";
                case 39:
                    return "\"No tengas pleito con nadie sin razón, Si no te han hecho agravio.\" Proverbios 3:30";

                case 40:
                    return "\"Bienaventurado el hombre que haya la sabiduría y que obtiene la inteligencia.\" Proverbios 3:13";
                case 41:
                    return "\"Como saetas en mano del valiente, Así son los hijos habidos en la juventud.\" Salmos 127:4";

                case 42:
                    return "\"El camino del necio es derecho en su opinión; Mas el que obedece al consejo es sabio.\" Proverbios 12:15";
                case 43:
                    return "\"El hombre cuerdo encubre su saber; Mas el corazón de los necios publica la necedad.\" Proverbios 12:23";

                case 44:
                    return "\"El que anda con sabios, sabio será; Mas el que se junta con necios será quebrantado.\" Proverbios 13:20";
                case 45:
                    return "\"El hombre bueno, del buen tesoro de su corazón saca lo bueno; y el hombre malo, del mal tesoro de su corazón saca lo malo; porque de la abundancia del corazón habla la boca.\" Lucas 6:45";

                case 46:
                    return "\"¿Has visto hombre sabio en su propia opinión? Más esperanza hay del necio que de él.\" Proverbios 26:12";
                case 47:
                    return "\"Justo parece el primero que aboga por su causa;Pero viene su adversario, y le descubre.\" Proverbios 18:17";

                case 48:
                    return "\"La mujer sabia edifica su casa; Mas la necia con sus manos la derriba.\" Proverbios 14:1";
                case 49:
                    return "\"El hombre que ama la sabiduría alegra a su padre; Mas el que frecuenta rameras perderá los bienes.\" Proverbios 29:3";

                case 50:
                    return "\"El que encubre el odio es de labios mentirosos; Y el que propaga calumnia es necio.\" Proverbios 10:18";
                case 51:
                    return "\"Los labios del justo apacientan a muchos, Mas los necios mueren por falta de entendimiento.\" Proverbios 10:21";
                case 52:
                    return "\"El necio al punto da a conocer su ira; Mas el que no hace caso de la injuria es prudente.\" Proverbios 12:16";
                // Last numbered entry. The sequential call after this one reaches the fallback. An
                // entry appended as case 54 would join the sequential cycle automatically, but the
                // random pick only reaches indices below its Next upper bound.
                case 53:
                    return "\"Vete de delante del hombre necio, Porque en él no hallarás labios de ciencia.\" Proverbios 14:7";
            }
            // Reaching this line means the index matched no case. Resetting the shared position
            // makes the next parameterless call return case 0. This holds whether the fallback
            // came from the sequence running off the end or from an out-of-range index passed in
            // directly.
            indice = -1;
            // Fallback passage: the 55th item of the sequential cycle and the answer for every
            // out-of-range index. It has no case number of its own, so no index requests it
            // specifically.
            return "\"porque si alguno no provee para los suyos, y mayormente para los de su casa, ha negado la fe, y es peor que un incrédulo.\" 1 Timoteo 5:8";
        }
    }
}
