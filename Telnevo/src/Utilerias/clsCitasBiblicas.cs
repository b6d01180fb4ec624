/*
 * Hands out one of 55 fixed Spanish scripture quotations, each ending with its reference, either
 * in order or at random. Both parameterless methods write the shared indice field and then call
 * obtenerCita(int). That method maps 0 through 53 to their own strings and any other index to a
 * default quotation, resetting indice to -1 on the way. Because of that reset, repeated
 * obtenerCita() calls cycle through 55 strings: indices 0 to 53, then 54 hits the default, and the
 * next call starts again at 0. A random pick moves indice, so sequential calls afterwards continue
 * from the picked position.
 */
namespace Telnevo.Utilerias
{
	public class clsCitasBiblicas
	{
		/// <summary>
		/// Position of the last quotation handed out; -1 means none yet, so the first sequential
		/// call lands on 0. Only obtenerCita() reads it before writing it, which makes it the
		/// cursor for sequential reading; the random method and the default branch both overwrite
		/// it.
		/// </summary>
		private int indice = -1;
		/// <summary>
		/// Advances the cursor and returns the quotation at the new position. Example: starting
		/// from -1, calls give indices 0, 1, ..., 53, then 54, which falls to the default branch;
		/// that branch sets indice back to -1, so the following call yields index 0 again. The
		/// default quotation therefore appears once per lap of 55 calls.
		/// </summary>
		public string obtenerCita()
		{
			indice++;
			return this.obtenerCita(this.indice);
		}
		/// <summary>
		/// Picks an index at random and stores it in indice before looking it up, so a following
		/// obtenerCita() call returns the entry right after the random one.
		/// </summary>
		public string obtenerCitaRandom()
		{
			System.Random rdm = new System.Random();
			// Random.Next excludes its upper bound, so the pick ranges from 0 to 53 and always
			// lands on a numbered case; the default quotation is never chosen here and this path
			// never resets indice.
			this.indice = rdm.Next(0, 54);
			return this.obtenerCita(this.indice);
		}
		/// <summary>
		/// Looks an index up directly for any int, including negative or out-of-range values, which
		/// all receive the default quotation rather than an error. Passing such a value from
		/// outside still resets the shared cursor to -1.
		/// </summary>
		public string obtenerCita(int ind)
		{
			string result;
			switch (ind)
			{
			// Cases run contiguously from 0 to 53 with no gaps; a new case 54 would need the
			// random upper bound raised to 55, otherwise the entry is reachable sequentially but
			// never at random.
			case 0:
				result = "\"No debáis a nadie nada, sino el amaros unos a otros; porque el que ama al prójimo, ha cumplido la ley.\" Romanos 13:8";
				break;
			case 1:
				result = "\"Tesoro precioso y aceite hay en la casa del sabio; Mas el hombre insensato todo lo disipa.\" Proverbios 21:20";
				break;
			case 2:
				result = "\"Pues si en las riquezas injustas no fuisteis fieles, ¿quién os confiará lo verdadero?\" Lucas 16:11";
				break;
			case 3:
				result = "\"El bueno dejará herederos a los hijos de sus hijos; Pero la riqueza del pecador está guardada para el justo.\" Proverbios 13:22";
				break;
			case 4:
				result = "\"Porque donde esté vuestro tesoro, allí estará también vuestro corazón.\" Mateo 6:21";
				break;
			case 5:
				result = "\"Dad, y se os dará; medida buena, apretada, remecida y rebosando darán en vuestro regazo; porque con la misma medida con que medís, os volverán a medir.\" Lucas 6:38";
				break;
			case 6:
				result = "\"Sean vuestras costumbres sin avaricia, contentos con lo que tenéis ahora; porque él dijo: No te desampararé, ni te dejaré;\" Hebreos 13:5";
				break;
			case 7:
				result = "\"Y les dijo: Mirad, y guardaos de toda avaricia; porque la vida del hombre no consiste en la abundancia de los bienes que posee.\" Lucas 12:15";
				break;
			case 8:
				result = "\"La bendición de Jehová es la que enriquece, Y no añade tristeza con ella.\" Proverbios 10:22";
				break;
			case 9:
				result = "\"El rico se enseñorea de los pobres, Y el que toma prestado es siervo del que presta.\" Proverbios 22:7";
				break;
			case 10:
				result = "\"Señor, delante de ti están todos mis deseos, Y mi suspiro no te es oculto.\" Salmos 38:9";
				break;
			case 11:
				result = "\"Mejor es reprensión manifiesta Que amor oculto.\" Proverbios 27:5";
				break;
			case 12:
				result = "\"Porque nada hay encubierto, que no haya de descubrirse; ni oculto, que no haya de saberse.\" Lucas 12:2";
				break;
			case 13:
				result = "\"El que ama el dinero, no se saciará de dinero; y el que ama el mucho tener, no sacará fruto. También esto es vanidad.\" Eclesiastés 5:10";
				break;
			case 14:
				result = "\"Las riquezas de vanidad disminuirán; Pero el que recoge con mano laboriosa las aumenta.\" Proverbios 13:11";
				break;
			case 15:
				result = "\"También le preguntaron unos soldados, diciendo: Y nosotros, ¿qué haremos? Y les dijo: No hagáis extorsión a nadie, ni calumniéis; y contentaos con vuestro salario.\" Lucas 3:14";
				break;
			case 16:
				result = "\"porque raíz de todos los males es el amor al dinero, el cual codiciando algunos, se extraviaron de la fe, y fueron traspasados de muchos dolores.\" 1 Timoteo 6:10";
				break;
			case 17:
				result = "\"Cuando haya en medio de ti menesteroso de alguno de tus hermanos en alguna de tus ciudades, en la tierra que Jehová tu Dios te da, no endurecerás tu corazón, ni cerrarás tu mano contra tu hermano pobre,\" Deuteronomio 15:7";
				break;
			case 18:
				result = "\"Entonces Pedro le dijo: Tu dinero perezca contigo, porque has pensado que el don de Dios se obtiene con dinero.\" Hechos 8:20";
				break;
			case 19:
				result = "\"Porque ¿quién de vosotros, queriendo edificar una torre, no se sienta primero y calcula los gastos, a ver si tiene lo que necesita para acabarla?\" Lucas 14:28";
				break;
			case 20:
				result = "\"Pues aun vuestros cabellos están todos contados.\" Mateo 10:30";
				break;
			case 21:
				result = "\"Si fueres flojo en el día de trabajo, Tu fuerza será reducida. Libra a los que son llevados a la muerte; Salva a los que están en peligro de muerte. Porque si dijeres: Ciertamente no lo supimos, ¿Acaso no lo entenderá el que pesa los corazones? El que mira por tu alma, él lo conocerá, Y dará al hombre según sus obras.\" Proverbios 24:10-12";
				break;
			case 22:
				result = "\"Sabiduría ante todo; adquiere sabiduría; Y sobre todas tus posesiones adquiere inteligencia. Engrandécela, y ella te engrandecerá; Ella te honrará, cuando tú la hayas abrazado. Adorno de gracia dará a tu cabeza; Corona de hermosura te entregará.\" Proverbios 4:7-9";
				break;
			case 23:
				result = "\"Porque ¿qué aprovechará al hombre, si ganare todo el mundo, y perdiere su alma? ¿O qué recompensa dará el hombre por su alma?\" Mateo 16:26";
				break;
			case 24:
				result = "\"Pero sea vuestro hablar: Sí, sí; no, no; porque lo que es más de esto, de mal procede.\" Mateo 5:37";
				break;
			case 25:
				result = "\"Como perro que vuelve a su vómito, Así es el necio que repite su necedad.\" Proverbios 26:11";
				break;
			case 26:
				result = "\"En el barbecho de los pobres hay mucho pan; Mas se pierde por falta de juicio.\" Proverbios 13:23";
				break;
			case 27:
				result = "\"Nunca se aparten de ti la misericordia y la verdad; Átalas a tu cuello, Escríbelas en la tabla de tu corazón;\" Proverbios 3:3";
				break;
			case 28:
				result = "\"Y si supieseis qué significa: Misericordia quiero, y no sacrificio, no condenaríais a los inocentes;\" Mateo 12:7";
				break;
			case 29:
				result = "\"Enséñanos de tal modo a contar nuestros días, Que traigamos al corazón sabiduría.\" Salmos 90:12";
				break;
			case 30:
				result = "\"La blanda respuesta quita la ira; Mas la palabra áspera hace subir el furor.\"Proverbios 15:1";
				break;
			case 31:
				result = "\"Porque cualquiera que se enaltece, será humillado; y el que se humilla, será enaltecido.\" Lucas 14:11";
				break;
			case 32:
				result = "\"aprended a hacer el bien; buscad el juicio, restituid al agraviado, haced justicia al huérfano, amparad a la viuda.\" Isaías 1:17";
				break;
			case 33:
				result = "\"Y todo lo que hagáis, hacedlo de corazón, como para el Señor y no para los hombres;\" Colosenses 3:23";
				break;
			case 34:
				result = "\"Porque ¿qué aprovechará al hombre si ganare todo el mundo, y perdiere su alma?\" Marcos 8:36";
				break;
			case 35:
				result = "\"Sino acuérdate de Jehová tu Dios, porque él te da el poder para hacer las riquezas, a fin de confirmar su pacto que juró a tus padres, como en este día.\" Deuteronomio 8:18";
				break;
			case 36:
				result = "\"La mano negligente empobrece; Mas la mano de los diligentes enriquece.\" Proverbios 10:4";
				break;
			case 37:
				result = "\"Muchos pensamientos hay en el corazón del hombre; Mas el consejo de Jehová permanecerá.\" Proverbios 19:21";
				break;
			case 38:
				result = "\"No intentes mal contra tu prójimo Que habita confiado junto a ti.\" Proverbios 3:29";
				break;
			case 39:
				result = "\"No tengas pleito con nadie sin razón, Si no te han hecho agravio.\" Proverbios 3:30";
				break;
			case 40:
				result = "\"Bienaventurado el hombre que haya la sabiduría y que obtiene la inteligencia.\" Proverbios 3:13";
				break;
			case 41:
				result = "\"Como saetas en mano del valiente, Así son los hijos habidos en la juventud.\" Salmos 127:4";
				break;
			case 42:
				result = "\"El camino del necio es derecho en su opinión; Mas el que obedece al consejo es sabio.\" Proverbios 12:15";
				break;
			case 43:
				result = "\"El hombre cuerdo encubre su saber; Mas el corazón de los necios publica la necedad.\" Proverbios 12:23";
				break;
			case 44:
				result = "\"El que anda con sabios, sabio será; Mas el que se junta con necios será quebrantado.\" Proverbios 13:20";
				break;
			case 45:
				result = "\"El hombre bueno, del buen tesoro de su corazón saca lo bueno; y el hombre malo, del mal tesoro de su corazón saca lo malo; porque de la abundancia del corazón habla la boca.\" Lucas 6:45";
				break;
			case 46:
				result = "\"¿Has visto hombre sabio en su propia opinión? Más esperanza hay del necio que de él.\" Proverbios 26:12";
				break;
			case 47:
				result = "\"Justo parece el primero que aboga por su causa;Pero viene su adversario, y le descubre.\" Proverbios 18:17";
				break;
			case 48:
				result = "\"La mujer sabia edifica su casa; Mas la necia con sus manos la derriba.\" Proverbios 14:1";
				break;
			case 49:
				result = "\"El hombre que ama la sabiduría alegra a su padre; Mas el que frecuenta rameras perderá los bienes.\" Proverbios 29:3";
				break;
			case 50:
				result = "\"El que encubre el odio es de labios mentirosos; Y el que propaga calumnia es necio.\" Proverbios 10:18";
				break;
			case 51:
				result = "\"Los labios del justo apacientan a muchos, Mas los necios mueren por falta de entendimiento.\" Proverbios 10:21";
				break;
			case 52:
				result = "\"El necio al punto da a conocer su ira; Mas el que no hace caso de la injuria es prudente.\" Proverbios 12:16";
				break;
			case 53:
				result = "\"Vete de delante del hombre necio, Porque en él no hallarás labios de ciencia.\" Proverbios 14:7";
				break;
			// Catches every index outside 0 to 53. Resetting indice here is what turns sequential
			// reading into a loop: without it indice would keep growing past 54 and every later
			// obtenerCita() call would return this same quotation.
			default:
				this.indice = -1;
				result = "\"porque si alguno no provee para los suyos, y mayormente para los de su casa, ha negado la fe, y es peor que un incrédulo.\" 1 Timoteo 5:8";
				break;
			}
			// result is assigned on every branch, default included, so the method never returns
			// null.
			return result;
		}
	}
}
