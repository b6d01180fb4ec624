/*
 * Shows the payments recorded against one sale or one invoice and runs actions on the selected
 * payment. Load reads the mode, document serie and id, user, cut and register from the shared
 * Globales.clsGlobales.Argumentos array. It fills the header from a sale or invoice model, then
 * fills lvPagos through consultarPagos, and every button handler reads that list's columns by
 * fixed index. Stamping, cancelling, paying, sending and bulk payment fill another form's
 * laSolicitud and show it, and some of those forms call back to reload the screen. The
 * afectarSaldo flag decides throughout whether the invoice or its related sale owns totals and
 * payments.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Telnevo.Forms
{
    /// <summary>
    /// State is limited to operacion, afectarSaldo, the last document reader and the controls.
    /// Reloads always go back to Argumentos[2] and [3]. Pay, send-all, PDF and balance checks read
    /// their ids from the header text boxes instead.
    /// </summary>
    public class frmEdPagos : Form
	{
		#region "DECLARACIONES"
		/// <summary>
		/// Mode read from Argumentos[1] at load: "CARGARPAGOSVENTA" or "CARGARPAGOSFACTURA". Any
		/// other value loads nothing and is only logged. Several handlers read Argumentos[1]
		/// directly instead, so both must agree.
		/// </summary>
		private string operacion;

		/// <summary>
		/// Always true in sale mode. In invoice mode it comes from the invoice. When false, totals
		/// and payments come from the sale linked to the invoice rather than from the invoice
		/// itself.
		/// </summary>
		private bool afectarSaldo;
		#endregion

		#region "PROCEDIMIENTOS"
		/// <summary>
		/// Logs without forcing the message to be shown.
		/// </summary>
		private void bitacora(string msj, Generales.enumTipoOperacion tipoOperacion)
		{
			bitacora(msj, tipoOperacion, false);
		}

		/// <summary>
		/// Every message goes to the shared log object with this form's lblBitacora as the display
		/// target and "PAGOS" as the module tag. The caller's mostrar flag is passed through
		/// unchanged, so only calls that pass true ask for the message to be shown.
		/// </summary>
		private void bitacora(string msj, Generales.enumTipoOperacion tipoOperacion, bool mostrar)
		{
			// Every logged message beeps, including plain query results.
			System.Console.Beep();
			Globales.clsGlobalesApp.miBitacora.bitacora(msj, lblBitacora, "PAGOS", tipoOperacion, mostrar, true);
		}
		#endregion

		#region "FUNCIONES"
		/// <summary>
		/// Shows the log form instance kept in Globales.Modulos rather than creating a new one.
		/// </summary>
		private void btnBitacora_Click(object sender, System.EventArgs e)
		{
			Globales.Modulos.frmBitacora.Show();
		}

		/// <summary>
		/// Only builds the controls. No data is read here, because Argumentos are consumed in the
		/// Load handler.
		/// </summary>
		public frmEdPagos()
		{
			//'This call is required by the designer.
			InitializeComponent();
		}

		/// <summary>
		/// Holds the rows from the last successful ConsultarDocumento. A failed call leaves the
		/// previous reader in place.
		/// </summary>
		private System.Data.DataTableReader rdDocumento;

		/// <summary>
		/// operacion must be set before cargarRegistro, which branches on it. Argumentos[2] and [3]
		/// are the document serie and id. [4] is the user id, [5] the cut (corte) and [6] the
		/// register (caja).
		/// </summary>
		private void frmAuPagos_Load(object sender, System.EventArgs e)
		{
			// Argumentos[1] is copied once. Handlers that test Argumentos[1] directly see the same
			// value only as long as nothing else rewrites the shared array.
			operacion = Globales.clsGlobales.Argumentos[1];
			cargarIconos();
			cambiarNombres();
			cargarRegistro(Globales.clsGlobales.Argumentos[2], Globales.clsGlobales.Argumentos[3]);
            // cargarRegistro reports failure by returning false, and that result is ignored here.
            // The form is still scaled and shown with whatever fields were set before the failure.
            Globales.clsResolucion.ajustarResolucion(this);
        }

		/// <summary>
		/// All icons load inside one try. The first missing or unreadable file stops the rest, and
		/// only that error is logged.
		/// </summary>
		private void cargarIconos()
		{
			try
			{
				// Each path is rutaAplicacion joined to a fixed relative folder. The window icon
				// uses the Icon constructor because Form.Icon takes an Icon, not an Image. The two
				// PDF buttons share one file, and so do the two mail buttons.
				btnEliminar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\eliminar.ico");
				btnCancelar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\Cancelar.ico");
				btnPagar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\DINERO.ico");
				this.Icon = new System.Drawing.Icon(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\dinero.ico");
				btnCerrar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\CERRAR.ico");
				btnTimbrar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\rayo.ico");
				btnConsultar.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\buscar.ico");
				btnPDF.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\pdf.ico");
				btnImprimirTodos.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\pdf.ico");
				btnEnviarPago.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\correo.ico");
				btnEnviarTodos.Image = System.Drawing.Image.FromFile(Globales.clsGlobales.Current.rutaAplicacion + "\\IMAGENES\\ICONOS\\correo.ico");
			}
			catch (Exception ex)
			{
				// Goes to the global log helper directly, bypassing this form's bitacora wrapper
				// and its beep.
				Globales.clsGlobalesApp.Bitacora("Al cargar Iconos, " + ex.Message, false);
			}
		}

		/// <summary>
		/// Replaces the designer captions of the sale and quote id labels. For example, if N_Venta
		/// holds "Remisión" the label reads "Id Remisión".
		/// </summary>
		private void cambiarNombres()
		{
			// The captions use the configurable names for sale and quote, not fixed text.
			label1.Text = "Id " + Globales.clsGlobales.Current.N_Venta;
			label5.Text = "Id " + Globales.clsGlobales.Current.N_Cotizacion;
			// The footer label starts with a random quote. Clicking it fetches another through
			// obtenerCita, and every bitacora call also passes this label to the log.
			lblBitacora.Text = Globales.clsGlobales.citaBiblica.obtenerCitaRandom();
		}

		/// <summary>
		/// Uses the serie and id of the loaded document (Argumentos[2] and [3]), not those of the
		/// selected payment.
		/// </summary>
		public bool ConsultarDocumento(string Documento)
		{
			return ConsultarDocumento(Documento, Globales.clsGlobales.Argumentos[2], Globales.clsGlobales.Argumentos[3]);
		}

		/// <summary>
		/// Returns false without querying when id is not a whole number or Documento is not one of
		/// the listed kinds. Serie quotes are doubled so the value stays inside its SQL literal.
		/// VENTA and COTIZACION ignore serie and also compute totalPendiente = total - totalPagado,
		/// e.g. 1000 - 400 = 600.
		/// </summary>
		public bool ConsultarDocumento(string Documento, string serie, string id)
		{
			string sql;
			long idNumerico;
			// The parsed number is only a guard, and the original id text is what goes into the
			// SQL. So "42" passes, while "4a" returns false before any SQL is built.
			if (!long.TryParse(id, out idNumerico))
			{
				return false;
			}

			// A null serie becomes empty before escaping, so Replace never runs on null.
			serie = (serie ?? "").Replace("'", "''");

			if (Documento == "FACTURA")
			{
				// serie is compared with LIKE, so % or _ inside it act as wildcards rather than
				// literal characters.
				sql = "select * from tblfacturas where id = " + id + " and serie like '" + serie + "'";
			}

			else if (Documento == "NOTACREDITO")
			{
				sql = "select * from tblNotaSCredito where id = " + id + " and serie like '" + serie + "'";
			}

			else if (Documento == "VENTA")
			{
				sql = "select *, (total - totalPagado) as totalPendiente from ventas where id = " + id;
			}

			else if (Documento == "COTIZACION")
			{
				sql = "select *, (total - totalPagado) as totalPendiente from cotizaciones where id = " + id;
			}

			else if (Documento == "PAGOVENTA")
			{
				// PAGOVENTA and PAGOFACTURA run the same query on PAGOS_VENTAS.
				sql = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
			}

			else if (Documento == "PAGOFACTURA")
			{
				sql = "select * from PAGOS_VENTAS where id = " + id + " and serie like '" + serie + "'";
			}

			else if (Documento == "PAGOMASIVO")
			{
				// PAGOMASIVO matches every payment of one bulk payment through idPagoMasivo, not a
				// single payment id.
				sql = "select * from PAGOS_VENTAS where idPagoMasivo = " + id + " and serie like '" + serie + "'";
			}

			else
			{
				// Any other kind returns false with rdDocumento untouched. This includes lowercase
				// spellings, because the comparisons are case-sensitive.
				return false;
			}

			// Any query error is swallowed and reported only as false.
			try
			{
				rdDocumento = new System.Data.DataTableReader(Conexiones.clsConexion.GetData2(sql));
				return true;
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Clears the screen first, so a failed load leaves only the fields set before the failure.
		/// </summary>
		private bool cargarRegistro(string laSerie, string elId)
		{
			limpiarDocumento();
			// Only the two mode strings are handled. Each branch returns true once the header is
			// filled and consultarPagos has run, but consultarPagos' own result is not passed on.
			// That result is false when there are no payments.
			if (operacion == "CARGARPAGOSVENTA")
			{
				// The ids are set before loading so they stay visible even when the load fails.
				txtIdVenta.Text = string.Format(elId);
				// Handlers that use afectarSaldo always test for CARGARPAGOSFACTURA first, so in
				// sale mode this value only keeps the flag consistent.
				afectarSaldo = true;
				Ventas.clsVenta miVenta = new Ventas.clsVenta();
				// cargarVenta reports failure through satisfactorio and msgRespuesta rather than
				// an exception. On failure only the id written above remains on screen.
				Ventas.mdlVenta laVenta = miVenta.cargarVenta(elId);

				if (!laVenta.satisfactorio)
				{
					bitacora(laVenta.msgRespuesta, Generales.enumTipoOperacion.Consultar);
					return false;
				}

				// Header fields come straight from the sale model. fTotales formats the three
				// amounts, and these formatted texts are what btnVerificarSaldo later parses back
				// as currency.
				txtIdCotizacion.Text = laVenta.idCotizacion;
				txtIdFactura.Text = laVenta.idFactura;
				txtSerieFactura.Text = laVenta.serieFactura;
				txtReferencia.Text = laVenta.referencia;
				// The client id is kept in Tag, not shown. imprimirPagos prints it, and
				// btnPagoMasivo passes it as the document id.
				txtCliente.Tag = laVenta.idCliente;
				txtCliente.Text = laVenta.nombreCliente;
				txtMoneda.Text = laVenta.moneda;
				txtTotal.Text = Utilerias.clsUtilerias.fTotales(laVenta.total);
				txtTotalPagado.Text = Utilerias.clsUtilerias.fTotales(laVenta.totalPagado);
				txtPendiente.Text = Utilerias.clsUtilerias.fTotales(laVenta.totalPendiente);
				// In sale mode payments are always listed by sale id. laSerie is passed along but
				// only used in messages.
				consultarPagos("VENTA", laSerie, elId);
				return true;
			}

			else if (operacion == "CARGARPAGOSFACTURA")
			{
				// The requested serie and id are shown before loading. Once the invoice loads they
				// are overwritten by the model's own values.
				txtIdFactura.Text = string.Format(elId);
				txtSerieFactura.Text = laSerie;

				Facturas.clsFactura miFactura = new Facturas.clsFactura();
				// cargarFactura takes serie first and then id, unlike the id-only cargarVenta
				// call.
				Facturas.mdlFactura laFactura = miFactura.cargarFactura(laSerie, elId);

				if (!laFactura.satisfactorio)
				{
					bitacora(laFactura.msgRespuesta, Generales.enumTipoOperacion.Consultar);
					return false;
				}

				txtIdCotizacion.Text = laFactura.idCotizacion;
				txtIdFactura.Text = laFactura.idFactura;
				txtSerieFactura.Text = laFactura.serieFactura;
				txtReferencia.Text = laFactura.referencia;
				txtCliente.Tag = laFactura.idCliente;
				txtCliente.Text = laFactura.nombreCliente;

				// Decides for the rest of the screen whether invoice or sale totals and operations
				// apply.
				afectarSaldo = laFactura.afectarSaldo;

				if (laFactura.afectarSaldo)
				{
					txtMoneda.Text = laFactura.moneda;
					txtTotal.Text = Utilerias.clsUtilerias.fTotales(laFactura.total);
					txtTotalPagado.Text = Utilerias.clsUtilerias.fTotales(laFactura.totalPagado);
					txtPendiente.Text = Utilerias.clsUtilerias.fTotales(laFactura.totalPendiente);
					// Invoice payments are listed by the serie and id from the loaded invoice, not
					// by the arguments.
					consultarPagos("FACTURA", laFactura.serieFactura, laFactura.idFactura);
				}
				else
				{
					// The invoice does not carry its own balance, so totals and payments come from
					// its related sale. That query uses an empty serie.
					Ventas.clsVenta miVenta = new Ventas.clsVenta();
					Ventas.mdlVenta laVenta = miVenta.cargarVenta(laFactura.idVenta);

					if (!laVenta.satisfactorio)
					{
						bitacora(laVenta.msgRespuesta, Generales.enumTipoOperacion.Consultar);
						return false;
					}

					txtMoneda.Text = laVenta.moneda;
					txtTotal.Text = Utilerias.clsUtilerias.fTotales(laVenta.total);
					txtTotalPagado.Text = Utilerias.clsUtilerias.fTotales(laVenta.totalPagado);
					txtPendiente.Text = Utilerias.clsUtilerias.fTotales(laVenta.totalPendiente);
					// In invoice mode txtIdVenta is filled only in this branch. btnPagar,
					// BtnEnviarTodos and btnVerificarSaldo read it as the sale id, so it stays
					// empty for an invoice that carries its own balance.
					txtIdVenta.Text = laVenta.idVenta.ToString();
					consultarPagos("VENTA", "", laVenta.idVenta.ToString());
				}

				return true;
			}

			// Reached only for an unknown mode, and the screen is left cleared.
			bitacora("Sin procedimiento para esta llamada. " + operacion, Generales.enumTipoOperacion.Consultar);
			return false;
		}

		/// <summary>
		/// Resets every header field and the list. Tag becomes "" rather than null, so
		/// btnPagoMasivo's Tag.ToString and the empty check in imprimirPagos both see an empty
		/// string.
		/// </summary>
		private void limpiarDocumento()
		{
			txtCliente.Text = "";
			txtCliente.Tag = "";
			txtIdVenta.Text = "";
			txtIdCotizacion.Text = "";
			txtIdFactura.Text = "";
			txtSerieFactura.Text = "";
			txtReferencia.Text = "";
			txtMoneda.Text = "";
			txtTotal.Text = "";
			txtTotalPagado.Text = "";
			txtPendiente.Text = "";
			limpiarPagos();
		}

		private void btnConsultar_Click(object sender, System.EventArgs e)
		{
			// Reloads from the original Argumentos, not from the ids on screen, so it always
			// returns to the document the screen opened with.
			cargarRegistro(Globales.clsGlobales.Argumentos[2], Globales.clsGlobales.Argumentos[3]);
		}

		/// <summary>
		/// The payment form defaults to the sale. Invoice mode switches it to the invoice only when
		/// the invoice carries its own balance. Otherwise a related sale is required, with "0"
		/// meaning none. retornoPagoFn reloads this screen when the payment form calls back.
		/// </summary>
		private void btnPagar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The callback is attached before Show, so when the payment form calls back the
				// screen reloads through btnConsultar_Click.
				frmAuPago frmAupago = new frmAuPago();
				frmAupago.AddItemCallback = new AddItemDelegate(retornoPagoFn);

				frmAupago.laSolicitud.moduloOrigen = "AUPAGOS";
				frmAupago.laSolicitud.serie = "";
				// Example: in sale mode for sale 42, idDocto is "42" and operacion stays
				// CARGARPAGOSVENTA. For an invoice carrying its own balance, operacion switches to
				// CARGARPAGOSFACTURA while idDocto still carries the sale id text. In that case
				// the invoice id and serie travel in adjunto1 and adjunto2.
				frmAupago.laSolicitud.idDocto = Utilerias.clsUtilerias.esNulo(txtIdVenta.Text, "0");
				frmAupago.laSolicitud.operacion = "CARGARPAGOSVENTA";
				if (operacion == "CARGARPAGOSFACTURA")
				{
					if (afectarSaldo)
					{
						frmAupago.laSolicitud.operacion = operacion;
					}

					else if (frmAupago.laSolicitud.idDocto == "0")
					{
						bitacora("La factura no tiene relación de " + Globales.clsGlobales.Current.N_Venta, Generales.enumTipoOperacion.Guardar);
						return;
					}
				}

				// Argumentos[4] must be an integer. A conversion error lands in the catch below
				// and no form opens.
				frmAupago.laSolicitud.usuario.idUsuario = Convert.ToInt32(Globales.clsGlobales.Argumentos[4]);
				// Cut and register are passed through as text from Argumentos[5] and [6] without
				// any checks.
				frmAupago.laSolicitud.corte = Globales.clsGlobales.Argumentos[5];
				frmAupago.laSolicitud.caja = Globales.clsGlobales.Argumentos[6];
				frmAupago.laSolicitud.adjunto1 = txtIdFactura.Text;
				frmAupago.laSolicitud.adjunto2 = txtSerieFactura.Text;
				frmAupago.laSolicitud.adjunto3 = "";

				// Show is non-modal, so this handler returns at once. The list is refreshed only
				// through the callback.
				frmAupago.Show();
			}
			catch (Exception ex)
			{
				bitacora("Al intentar abrir pago. " + ex.Message, Generales.enumTipoOperacion.Nuevo);
			}
		}

		/// <summary>
		/// The detail total restarts at "0", because consultarPagos adds to whatever text the label
		/// holds.
		/// </summary>
		private void limpiarPagos()
		{
			lvPagos.Items.Clear();
			lblResultados.Text = "";
			lblTotalPagosDetalle.Text = "0";
		}

		/// <summary>
		/// Fills lvPagos. The order of the SubItems.Add calls fixes the column indexes the other
		/// handlers rely on: 0 id, 1 stamped, 2 cancelled, 3 amount, 4 payment type, 5 currency, 6
		/// reference, 9 reference date, 17 payment serie, 19 bulk payment id. Inserting or moving a
		/// column shifts all of them.
		/// </summary>
		private bool consultarPagos(string modulo, string laSerie, string elId)
		{
			// Clears the list and resets the running total before querying. A call that finds no
			// rows therefore still removes the previous document's payments from the screen.
			limpiarPagos();

			Pagos.clsPago miPago = new Pagos.clsPago();
			DataTable dtPagos;

			// modulo selects the source only. "FACTURA" loads by serie and id, and any other value
			// loads by sale id with laSerie ignored.
			if (modulo == "FACTURA")
			{
				dtPagos = miPago.cargarPagosFactura(laSerie, elId);
			}

			else
			{
				dtPagos = miPago.cargarPagosVenta(elId);
			}

		    // The reader is disposed on leaving the block, including on the early return for no
		    // rows.
		    using (DataTableReader rdPagos = new DataTableReader(dtPagos))
		    {
                // No rows returns false and leaves the list empty with the total at "0".
                if (!rdPagos.HasRows)
                {
                    bitacora("Sin pagos a factura " + laSerie + elId, Generales.enumTipoOperacion.Consultar);
                    return false;
                }
                int i = 0;

                while (rdPagos.Read())
                {
                    // For a numeric id the format pads to six digits, so 42 becomes "000042". This
                    // padded text is what delete, stamp, cancel and send pass on as the payment
                    // id.
                    ListViewItem lstItem = new ListViewItem(string.Format("{0:000000}", rdPagos["Id"]));
                    // Only a value whose text is "True" counts as yes. Null or any other text
                    // shows "No".
                    if (rdPagos["Timbrado"].ToString() == "True")
                    {
                        lstItem.SubItems.Add("Si");
                    }

                    else
                    {
                        lstItem.SubItems.Add("No");
                    }

                    if (rdPagos["CANCELADO"].ToString() == "True")
                    {
                        lstItem.SubItems.Add("Si");
                    }

                    else
                    {
                        lstItem.SubItems.Add("No");
                    }

                    // Running sum of non-cancelled amounts, reparsed from the label on each row.
                    // For example, "1,500.00" plus 250 becomes 1,750.00. A row whose amount or
                    // label text can't be parsed is left out without notice.
                    try
                    {
                        // The cancelled test repeats here so that cancelled payments still get a
                        // row but add nothing to the total.
                        if (rdPagos["CANCELADO"].ToString() != "True")
                        {
                            lblTotalPagosDetalle.Text = Utilerias.clsUtilerias.fTotales(decimal.Parse(lblTotalPagosDetalle.Text, System.Globalization.NumberStyles.Currency) + Convert.ToDecimal(rdPagos["importe"]));
                        }
                    }
                    catch
                    {
                    }

                    // From here the order must match the designer's header order, 22 values in
                    // all. The last two are residenciaFiscalReceptor at index 20 and montoaDocto
                    // at index 21.
                    lstItem.SubItems.Add(Utilerias.clsUtilerias.fTotales(rdPagos["importe"], 0));
                    lstItem.SubItems.Add(rdPagos["tipo_pago"].ToString());
                    lstItem.SubItems.Add(rdPagos["moneda"].ToString());
                    lstItem.SubItems.Add(rdPagos["referencia"].ToString());
                    lstItem.SubItems.Add(rdPagos["banco"].ToString());
                    lstItem.SubItems.Add(rdPagos["num_cuenta"].ToString());
                    lstItem.SubItems.Add(rdPagos["fecha_dep_cheq"].ToString());
                    lstItem.SubItems.Add(rdPagos["fechaa"].ToString());
                    // The employee id is padded to three digits when numeric, so 7 shows as "007".
                    lstItem.SubItems.Add(string.Format("{0:000}", rdPagos["idEmpleadoA"]));
                    lstItem.SubItems.Add(Utilerias.clsUtilerias.fTotales(rdPagos["cantidad"].ToString(), 0));
                    // Nullable numeric columns go through esNulo with a fallback before
                    // formatting. tipoCambio falls back to "1", and the two balances and
                    // montoaDocto fall back to "0".
                    lstItem.SubItems.Add(Utilerias.clsUtilerias.fTotales(Utilerias.clsUtilerias.esNulo(rdPagos["tipoCambio"].ToString(), "1"), 0));
                    lstItem.SubItems.Add(Utilerias.clsUtilerias.fTotales(Utilerias.clsUtilerias.esNulo(rdPagos["saldoAnt"].ToString(), "0"), 0));
                    lstItem.SubItems.Add(Utilerias.clsUtilerias.fTotales(Utilerias.clsUtilerias.esNulo(rdPagos["NuevoSaldo"].ToString(), "0"), 0));
                    lstItem.SubItems.Add(rdPagos["numParcialidad"].ToString());
                    lstItem.SubItems.Add(rdPagos["serie"].ToString());
                    lstItem.SubItems.Add(rdPagos["Corte"].ToString());
                    // Formatted to six digits. A zero id becomes "000000", which later checks read
                    // as numeric zero, meaning a single payment and not part of a bulk payment.
                    lstItem.SubItems.Add(string.Format("{0:000000}", rdPagos["idPagoMasivo"]));
                    lstItem.SubItems.Add(rdPagos["residenciaFiscalReceptor"].ToString());
                    lstItem.SubItems.Add(Utilerias.clsUtilerias.fTotales(Utilerias.clsUtilerias.esNulo(rdPagos["montoaDocto"].ToString(), "0"), 0));
                    lvPagos.Items.Add(lstItem);
                    // i counts every row, cancelled ones included. So "Total pagos: 3" can appear
                    // beside a detail total that leaves out a cancelled row.
                    i++;
                }

                lblResultados.Text = "Total pagos: " + i.ToString();
                // Passed through bitacora, so a successful load also beeps.
                bitacora(lblResultados.Text, Generales.enumTipoOperacion.Consultar);
                return true;
            }
		}

		/// <summary>
		/// Deleting requires the delete permission and access level 2 or higher. The confirmation
		/// defaults to No.
		/// </summary>
		private void btnEliminar_Click(object sender, System.EventArgs e)
		{
			// The permission flag and the access level are separate checks. Both are read from the
			// current global user, not from Argumentos[4].
			if (!Globales.clsGlobales.Current.s_Usuario.permisoEliminarPagos)
			{
				bitacora("Usuario sin permiso para esta operación.", Generales.enumTipoOperacion.Eliminar);
				return;
			}

			if (Globales.clsGlobales.Current.s_Usuario.nivelAcceso < 2)
			{
				bitacora("Usuario sin permiso para esta operación.", Generales.enumTipoOperacion.Eliminar);
				return;
			}

			// lvPagos allows a single selection, so SelectedItems[0] is the one chosen row here
			// and in every other handler.
			if (lvPagos.SelectedItems.Count < 1)
			{
				bitacora("Seleccione pago e intente de nuevo.", Generales.enumTipoOperacion.Eliminar);
				return;
			}

			if (lvPagos.SelectedItems[0].SubItems[2].Text == "Si")
			{
				bitacora("Este pago ya fue timbrado." + lvPagos.SelectedItems[0].SubItems[0].Text, Generales.enumTipoOperacion.Eliminar, true);
			}

			if (System.Windows.Forms.MessageBox.Show("¿Está seguro de eliminar pago " + lvPagos.SelectedItems[0].Text + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			Pagos.clsPago miPago = new Pagos.clsPago();

			// Deletion goes through the invoice module only for an invoice that carries its own
			// balance. Every other case uses the sales module.
			string modulo = "VENTAS";
			if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
			{
				if (afectarSaldo)
				{
					modulo = "FACTURA";
				}
			}

			// The arguments are the payment serie from column 17, the padded payment id from
			// column 0, the current user id and the module. A false result is not logged here, and
			// the reload still follows.
			if (miPago.eliminarPagoVenta(lvPagos.SelectedItems[0].SubItems[17].Text, lvPagos.SelectedItems[0].SubItems[0].Text, Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString(), modulo))
			{
				bitacora("Se ha eliminado pago satisfactoriamente.", Generales.enumTipoOperacion.Eliminar);
			}

			// Reloads whether or not the delete succeeded, so the list reflects what is stored.
			cargarRegistro(Globales.clsGlobales.Argumentos[2], Globales.clsGlobales.Argumentos[3]);
		}

		private void btnTimbrar_Click(object sender, System.EventArgs e)
		{
			if (lvPagos.SelectedItems.Count < 1)
			{
				bitacora("Seleccione pago e intente de nuevo.", Generales.enumTipoOperacion.Timbrar);
				return;
			}

			// Already stamped or cancelled payments are refused before any form opens.
			if (lvPagos.SelectedItems[0].SubItems[1].Text == "Si")
			{
				bitacora("Este pago ya fue timbrado. " + lvPagos.SelectedItems[0].SubItems[0].Text, Generales.enumTipoOperacion.Timbrar);
				return;
			}

			if (lvPagos.SelectedItems[0].SubItems[2].Text == "Si")
			{
				bitacora("Este pago ya fue cancelado. " + lvPagos.SelectedItems[0].SubItems[0].Text, Generales.enumTipoOperacion.Timbrar);
				return;
			}

			// Makes sure the shared "pagos" folder exists before stamping.
			Utilerias.clsUtilerias.crearDirectorio(Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\pagos");
			// The request is filled field by field and the form is shown only at the end. Every
			// early return below drops the form without showing it.
			frmAuTimbrar frmtimbrar = new frmAuTimbrar();

			frmtimbrar.laSolicitud.moduloOrigen = "AUPAGOS";
			// The payment serie comes from column 17 for both single and bulk stamping.
			frmtimbrar.laSolicitud.serie = lvPagos.SelectedItems[0].SubItems[17].Text;

			frmtimbrar.laSolicitud.usuario.idUsuario = Convert.ToInt32(Globales.clsGlobales.Argumentos[4]);
			if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
			{
				// A non-zero bulk payment id stamps the whole bulk payment. consultarPagoMasivo
				// fills the shared dtPagoMasivo, which must succeed before the documents are read.
				if (Utilerias.clsUtilerias.esNumerico(lvPagos.SelectedItems[0].SubItems[19].Text) && Convert.ToDecimal(lvPagos.SelectedItems[0].SubItems[19].Text) != 0)
				{
					// Example: column 19 holding "000017" passes esNumerico and converts to 17, so
					// bulk payment 17 is stamped. "000000" converts to 0 and falls through to the
					// single-payment branch.
					frmtimbrar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[19].Text;
					frmtimbrar.laSolicitud.operacion = "TIMBRARPAGOMASIVOFACTURA";

					Pagos.clsPago miPago = new Pagos.clsPago();
					if (!miPago.consultarPagoMasivo(frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto, Globales.clsGlobales.dtPagoMasivo))
					{
						// The failure text comes from miPago and goes to the global log, not
						// through this form's bitacora.
						Globales.clsGlobalesApp.Bitacora(miPago.msgRespuesta);
						return;
					}

					// Loads rdDocumento with every PAGOS_VENTAS row of the bulk payment. A failure
					// here returns without a message, while the single-payment branch logs one.
					if (!ConsultarDocumento("PAGOMASIVO", frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto))
					{
						return;
					}
				}
				else
				{
					frmtimbrar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[0].Text;
					frmtimbrar.laSolicitud.operacion = "TIMBRARPAGOFACTURA";
					if (!ConsultarDocumento("PAGOFACTURA", frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto))
					{
						bitacora("No se pudo consultar documento." + frmtimbrar.laSolicitud.serie + frmtimbrar.laSolicitud.idDocto, Generales.enumTipoOperacion.Timbrar);
						return;
					}
				}
			}
			else
			{
				// Sale mode repeats the same bulk test with the VENTA operation names.
				if (Utilerias.clsUtilerias.esNumerico(lvPagos.SelectedItems[0].SubItems[19].Text) && Convert.ToDecimal(lvPagos.SelectedItems[0].SubItems[19].Text) != 0)
				{
					frmtimbrar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[19].Text;
					frmtimbrar.laSolicitud.operacion = "TIMBRARPAGOMASIVOVENTA";

					Pagos.clsPago miPago = new Pagos.clsPago();
					if (!miPago.consultarPagoMasivo(frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto, Globales.clsGlobales.dtPagoMasivo))
					{
						Globales.clsGlobalesApp.Bitacora(miPago.msgRespuesta);
						return;
					}

					if (!ConsultarDocumento("PAGOMASIVO", frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto))
					{
						return;
					}
				}
				else
				{
					frmtimbrar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[0].Text;
					frmtimbrar.laSolicitud.operacion = "TIMBRARPAGOVENTA";
					if (!ConsultarDocumento("PAGOVENTA", frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto))
					{
						bitacora("No se pudo consultar documento." + frmtimbrar.laSolicitud.serie + frmtimbrar.laSolicitud.idDocto, Generales.enumTipoOperacion.Timbrar);
						return;
					}
				}
			}

			// On return the screen reloads so the stamped column refreshes.
			frmtimbrar.AddItemCallback = new AddItemDelegateTimbrado(retornoTimbradoFn);
			frmtimbrar.Show();
		}

		private void btnPDF_Click(object sender, System.EventArgs e)
		{
			if (lvPagos.SelectedItems.Count < 1)
			{
				bitacora("Seleccione pago e intente de nuevo.", Generales.enumTipoOperacion.Imprimir);
				return;
			}

			// No callback is attached, so opening a PDF does not reload the screen.
			frmAuEnviar frmEnviar = new frmAuEnviar();
			frmEnviar.laSolicitud.moduloOrigen = "AUPAGOS";
			frmEnviar.laSolicitud.serie = lvPagos.SelectedItems[0].SubItems[17].Text;
			// The same bulk-versus-single rule applies here: a non-zero column 19 opens the PDF
			// for the whole bulk payment. For bulk payments a failed ConsultarDocumento does not
			// stop the form from opening.
			if (Utilerias.clsUtilerias.esNumerico(lvPagos.SelectedItems[0].SubItems[19].Text) && Convert.ToDecimal(lvPagos.SelectedItems[0].SubItems[19].Text) != 0)
			{
				frmEnviar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[19].Text;
				Pagos.clsPago miPago = new Pagos.clsPago();
				// Even for a PDF, consultarPagoMasivo must succeed first. If it fails, nothing
				// opens.
				if (!miPago.consultarPagoMasivo(frmEnviar.laSolicitud.serie, frmEnviar.laSolicitud.idDocto, Globales.clsGlobales.dtPagoMasivo))
				{
					Globales.clsGlobalesApp.Bitacora(miPago.msgRespuesta);
					return;
				}

				if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
				{
					frmEnviar.laSolicitud.operacion = "ABRIRPDFPAGOMASIVOFACTURA";
					if (!ConsultarDocumento("PAGOMASIVO", frmEnviar.laSolicitud.serie, frmEnviar.laSolicitud.idDocto))
					{
					}
				}
				else
				{
					frmEnviar.laSolicitud.operacion = "ABRIRPDFPAGOMASIVOVENTA";
					if (!ConsultarDocumento("PAGOMASIVO", frmEnviar.laSolicitud.serie, frmEnviar.laSolicitud.idDocto))
					{
					}
				}
			}

			else
			{
				frmEnviar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[0].Text;
				// Serie and id are logged separately, and only for the single-payment case.
				bitacora("Serie:" + frmEnviar.laSolicitud.serie, Generales.enumTipoOperacion.Consultar);
				bitacora("IdDocto:" + frmEnviar.laSolicitud.idDocto, Generales.enumTipoOperacion.Consultar);
				if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
				{
					frmEnviar.laSolicitud.operacion = "ABRIRPDFPAGOFACTURA";
					if (!ConsultarDocumento("PAGOFACTURA", frmEnviar.laSolicitud.serie, frmEnviar.laSolicitud.idDocto))
					{
						bitacora("No se pudo consultar docto PAGOFACTURA", Generales.enumTipoOperacion.Consultar);
					}
				}
				else
				{
					// Sale payments open without a ConsultarDocumento call. Only invoice payments
					// query PAGOFACTURA first.
					frmEnviar.laSolicitud.operacion = "ABRIRPDFPAGOVENTA";
				}

				bitacora("Operación:" + frmEnviar.laSolicitud.operacion, Generales.enumTipoOperacion.Consultar);
			}

			frmEnviar.Show();
		}

		private void btnEnviarPago_Click(object sender, System.EventArgs e)
		{
			if (lvPagos.SelectedItems.Count < 1)
			{
				bitacora("Seleccione pago e intente de nuevo.", Generales.enumTipoOperacion.Consultar);
				return;
			}

			frmAuEnviar frmEnviar = new frmAuEnviar();
			frmEnviar.laSolicitud.moduloOrigen = "AUPAGOS";
			frmEnviar.laSolicitud.serie = lvPagos.SelectedItems[0].SubItems[17].Text;
			// Unlike the PDF path, sending sets the user id from Argumentos[4].
			frmEnviar.laSolicitud.usuario.idUsuario = Convert.ToInt32(Globales.clsGlobales.Argumentos[4]);
			// Sending follows the same split. A bulk or document query failure cancels the send.
			if (Utilerias.clsUtilerias.esNumerico(lvPagos.SelectedItems[0].SubItems[19].Text) && Convert.ToDecimal(lvPagos.SelectedItems[0].SubItems[19].Text) != 0)
			{
				frmEnviar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[19].Text;
				Pagos.clsPago miPago = new Pagos.clsPago();
				if (!miPago.consultarPagoMasivo(frmEnviar.laSolicitud.serie, frmEnviar.laSolicitud.idDocto, Globales.clsGlobales.dtPagoMasivo))
				{
					Globales.clsGlobalesApp.Bitacora(miPago.msgRespuesta);
					return;
				}

				if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
				{
					if (!ConsultarDocumento("PAGOMASIVO", frmEnviar.laSolicitud.serie, frmEnviar.laSolicitud.idDocto))
					{
						return;
					}
					// operacion is set only after ConsultarDocumento succeeds, so a failed query
					// returns before any form is shown.
					frmEnviar.laSolicitud.operacion = "ENVIARPAGOMASIVOFACTURA";
				}

				else
				{
					// In sale mode this overload queries with the loaded document's serie and id
					// rather than the bulk payment id.
					if (!ConsultarDocumento("PAGOMASIVO"))
					{
						return;
					}
					frmEnviar.laSolicitud.operacion = "ENVIARPAGOMASIVOVENTA";
				}
			}

			else
			{
				// Single payments are sent without any ConsultarDocumento call, in either mode.
				frmEnviar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[0].Text;
				if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
				{
					frmEnviar.laSolicitud.operacion = "ENVIARPAGOFACTURA";
				}

				else
				{
					frmEnviar.laSolicitud.operacion = "ENVIARPAGOVENTA";
				}
			}

			// retornoEnviarFn only logs a message, so the list is not reloaded after sending.
			frmEnviar.AddItemCallback = new AddItemDelegateEnviar(retornoEnviarFn);
			frmEnviar.Show();
		}

		/// <summary>
		/// Cancelling needs access level 3, stricter than deleting. Cancellation has two stages.
		/// The payment is first cancelled locally if it is not already, and then, only when stamped
		/// and not yet cancelled at the stamp level, the stamping form opens to cancel the stamp. A
		/// payment already cancelled locally can therefore be selected again to finish the stamp
		/// cancellation.
		/// </summary>
		private void btnCancelar_Click(object sender, System.EventArgs e)
		{
			if (lvPagos.SelectedItems.Count < 1)
			{
				bitacora("Seleccione pago e intente de nuevo.", Generales.enumTipoOperacion.Cancelar, true);
				return;
			}

			if (Globales.clsGlobales.Current.s_Usuario.nivelAcceso < 3)
			{
				bitacora("Usuario sin permiso para esta operación.", Generales.enumTipoOperacion.Cancelar, true);
				return;
			}

			if (System.Windows.Forms.MessageBox.Show("¿Está seguro de cancelar pago " + lvPagos.SelectedItems[0].Text + "?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			Pagos.mdlPago elPago = new Pagos.mdlPago();
			elPago.seriePago = lvPagos.SelectedItems[0].SubItems[17].Text;
			elPago.idPago = lvPagos.SelectedItems[0].SubItems[0].Text;
			elPago.idUsuarioAlta = Globales.clsGlobales.Current.s_Usuario.idUsuario.ToString();
			elPago.fCancelacionSAT = "";
			elPago.SelloCancelacionSAT = "x";
			elPago.masivo = false;

			Pagos.clsPago miPago = new Pagos.clsPago();
			// The payment is reloaded from storage, and that result replaces the object built
			// above. The flags checked below come from storage.
			elPago = miPago.cargarPagoVenta(lvPagos.SelectedItems[0].SubItems[17].Text, lvPagos.SelectedItems[0].SubItems[0].Text);

			// Success is read from the clsPago instance, not from the returned model.
			if (!miPago.satisfactorio)
			{
				bitacora(miPago.msgRespuesta, Generales.enumTipoOperacion.Cancelar, true);
				return;
			}

			// Skipped when storage already marks the payment cancelled, so a second run goes
			// straight to the stamp checks.
			if (!elPago.cancelado)
			{
				string modulo = "";
				// The invoice module is used only for an invoice carrying its own balance.
				// Everything else is cancelled through "AUPAGOS".
				if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA" && afectarSaldo)
				{
					modulo = "FACTURA";
				}

				else
				{
					modulo = "AUPAGOS";
				}

				if (!miPago.cancelarPagoVenta(elPago, modulo))
				{
					bitacora(miPago.msgRespuesta, Generales.enumTipoOperacion.Cancelar, true);
					return;
				}

				bitacora("Se ha cancelado pago " + elPago.seriePago + elPago.idPago, Generales.enumTipoOperacion.Cancelar, true);
			}

			// An unstamped payment needs nothing more after the local cancel.
			if (!elPago.timbrado)
			{
				bitacora("Este pago no fue timbrado. " + elPago.idPago, Generales.enumTipoOperacion.Cancelar, false);
				return;
			}

			if (elPago.timbradoCancelado)
			{
				bitacora("Este pago ya cuenta con cancelación timbrada.", Generales.enumTipoOperacion.Cancelar, true);
				return;
			}

			// Only a stamped payment that has no stamped cancellation gets this far.
			frmAuTimbrar frmtimbrar = new frmAuTimbrar();
			frmtimbrar.laSolicitud.moduloOrigen = "AUPAGOS";
			frmtimbrar.laSolicitud.serie = lvPagos.SelectedItems[0].SubItems[17].Text;
			frmtimbrar.laSolicitud.usuario.idUsuario = Convert.ToInt32(Globales.clsGlobales.Argumentos[4]);

			// A bulk payment cancels its stamp as a group, identified by column 19.
			if (elPago.masivo)
			{
				// The masivo flag comes from the stored payment, while the group id is read from
				// column 19 of the list.
				frmtimbrar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[19].Text;
				if (!ConsultarDocumento("PAGOMASIVO", frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto))
				{
					bitacora("No se pudo consultar pago masivo " + frmtimbrar.laSolicitud.serie + frmtimbrar.laSolicitud.idDocto, Generales.enumTipoOperacion.Cancelar, true);
					return;
				}

				if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
				{
					frmtimbrar.laSolicitud.operacion = "CANCELARPAGOMASIVOFACTURA";
				}

				else
				{
					frmtimbrar.laSolicitud.operacion = "CANCELARPAGOMASIVOVENTA";
				}
			}

			else
			{
				frmtimbrar.laSolicitud.idDocto = lvPagos.SelectedItems[0].SubItems[0].Text;
				// Single payments are queried as PAGOVENTA in both modes. The mode only changes
				// the operacion name.
				if (!ConsultarDocumento("PAGOVENTA", frmtimbrar.laSolicitud.serie, frmtimbrar.laSolicitud.idDocto))
				{
					bitacora("No se pudo consultar pago " + frmtimbrar.laSolicitud.serie + frmtimbrar.laSolicitud.idDocto, Generales.enumTipoOperacion.Cancelar, true);
					return;
				}

				if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
				{
					frmtimbrar.laSolicitud.operacion = "CANCELARPAGOFACTURA";
				}

				else
				{
					frmtimbrar.laSolicitud.operacion = "CANCELARPAGOVENTA";
				}
			}

			// retornoCanceladoFn reloads the screen, so both the stamped and the cancelled columns
			// refresh.
			frmtimbrar.AddItemCallback = new AddItemDelegateTimbrado(retornoCanceladoFn);
			frmtimbrar.Show();
		}

		/// <summary>
		/// retornoTimbradoFn and retornoCanceladoFn reload the same way, from the original
		/// Argumentos.
		/// </summary>
		private void retornoTimbradoFn()
		{
			cargarRegistro(Globales.clsGlobales.Argumentos[2], Globales.clsGlobales.Argumentos[3]);
		}

		private void retornoCanceladoFn()
		{
			cargarRegistro(Globales.clsGlobales.Argumentos[2], Globales.clsGlobales.Argumentos[3]);
		}

		private void retornoEnviarFn()
		{
			bitacora("Se ha enviado correo?", Generales.enumTipoOperacion.Consultar);
		}

		/// <summary>
		/// The returned payment is not used. The screen is simply reloaded.
		/// </summary>
		private void retornoPagoFn(Pagos.mdlPago elPago)
		{
			btnConsultar_Click(null, null);
		}

		/// <summary>
		/// A failed save returns an empty path. Process.Start then throws, and the empty catch
		/// absorbs it, so nothing opens.
		/// </summary>
		private void btnImprimirTodos_Click(object sender, System.EventArgs e)
		{
			// The PDF reflects the list as displayed. Changes made by another form that did not
			// call back appear only after a reload.
			string lapath = crearPDFTodosPagos();
			try
			{
				System.Diagnostics.Process.Start(lapath);
			}
			catch { }
		}

		/// <summary>
		/// The title doubles as the file name, so it is set before the save path is built. The file
		/// goes to the shared "pagos" folder. A save error, such as the file being open elsewhere,
		/// is logged and returns "".
		/// </summary>
		private string crearPDFTodosPagos()
		{
			// imprimirPagos adds the only page before the title is set. The title then serves both
			// as the PDF metadata and as the file name.
			PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
			imprimirPagos(document);
			document.Info.Title = NombrarArchivoPagos();

			// Example: rutaArchivosCompartidos "C:\Datos" with title "PAGOS_A42.pdf" gives
			// "C:\Datos\pagos\PAGOS_A42.pdf".
			string laRuta = Globales.clsGlobales.Current.rutaArchivosCompartidos + "\\pagos\\" + document.Info.Title;

			try
			{
				document.Save(laRuta);
				return laRuta;
			}
			catch
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				bitacora("Error al guardar archivo PDF, probablemente esté abierto por otro usuario. \r\n" + laRuta, Generales.enumTipoOperacion.Imprimir);
				return "";
			}
		}

		/// <summary>
		/// The id is a string, so the "000000" format leaves it unchanged. Serie "A" with id "42"
		/// gives "PAGOS_A42.pdf".
		/// </summary>
		private string NombrarArchivoPagos()
		{
			try
			{
				return "PAGOS_" + Globales.clsGlobales.Argumentos[2] + String.Format("{0:000000}", Globales.clsGlobales.Argumentos[3]) + ".pdf";
			}
			catch
			{
				Globales.clsGlobalesApp.Bitacora("Error al nombrar archivo PAGOSVENTA.");
			}

			return "";
		}

		/// <summary>
		/// Draws one page from the screen fields and the current list rows, not from a fresh query.
		/// Coordinates are in points from the top-left. Each payment row sits 10 below the previous
		/// one, starting under the header row at 140.
		/// </summary>
		private void imprimirPagos(PdfSharp.Pdf.PdfDocument pdf)
		{
			// Only one page is added, and every row is drawn on it at an increasing y.
			PdfSharp.Pdf.PdfPage pdfPage = pdf.AddPage();
			PdfSharp.Drawing.XGraphics laGraph = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage);
			PdfSharp.Drawing.Layout.XTextFormatter tf = new PdfSharp.Drawing.Layout.XTextFormatter(laGraph);

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// The watermark is drawn at (10, 90) at its pixel size, and the logo as an 80-point
			// square at (10, 10). Both are drawn before any text, so the text lies on top.
			ImprimirMarca(laGraph, 10, 90);
			ImprimirLogotipo(laGraph, 10, 10, 80);
			// Header lines sit at x = 100, 10 points apart, to the right of the 80-point logo.
			imprimirTexto(tf, laGraph, 100, 10, Globales.clsGlobales.Current.MiEmpresa, "");
			imprimirTexto(tf, laGraph, 100, 20, "Reporte de pagos", "");
			imprimirTexto(tf, laGraph, 100, 30, DateTime.Now.ToString(), "");
			imprimirTexto(tf, laGraph, 100, 40, "U: " + Globales.clsGlobales.Current.s_Usuario.idUsuario, "");

			// An empty txtCliente.Tag prints as 00000. Any other value must convert to an integer.
			// Otherwise imprimirTexto is never reached and the exception leaves this method.
			imprimirTexto(tf, laGraph, 100, 80, String.Format("{0:00000}", Convert.ToString(txtCliente.Tag) == "" ? 0 : Convert.ToInt32(txtCliente.Tag)) + " - " + txtCliente.Text, Globales.clsGlobales.Current.N_Cliente + ":");
			// The document ids share the row at y = 100: sale, invoice and quote. The invoice id
			// is prefixed with its serie, so serie "A" and invoice "42" print "Id Factura: A42".
			imprimirTexto(tf, laGraph, 100, 100, txtIdVenta.Text, "Id " + Globales.clsGlobales.Current.N_Venta + ":");
			imprimirTexto(tf, laGraph, 200, 100, txtSerieFactura.Text + txtIdFactura.Text, "Id Factura:");
			imprimirTexto(tf, laGraph, 310, 100, txtIdCotizacion.Text, "Id " + Globales.clsGlobales.Current.N_Cotizacion + ":");
			imprimirTexto(tf, laGraph, 410, 70, txtReferencia.Text, "Referencia:");
			// The four amounts print the formatted header texts as shown, not recomputed values.
			imprimirTexto(tf, laGraph, 50, 120, txtMoneda.Text, "Moneda:");
			imprimirTexto(tf, laGraph, 180, 120, txtTotal.Text, "Total:");
			imprimirTexto(tf, laGraph, 310, 120, txtTotalPagado.Text, "Pagado:");
			imprimirTexto(tf, laGraph, 440, 120, txtPendiente.Text, "Pendiente:");

			// The header row sits at 140, so the first payment row lands at 150.
			int Posicion = 140;
			imprimirTexto(tf, laGraph, 20, Posicion, "Id Pago:", "");
			imprimirTexto(tf, laGraph, 70, Posicion, "Forma Pago:", "");
			imprimirTexto(tf, laGraph, 170, Posicion, "F. Referencia:", "");
			imprimirTexto(tf, laGraph, 300, Posicion, "Referencia:", "");
			imprimirTexto(tf, laGraph, 380, Posicion, "Importe:", "");
			imprimirTexto(tf, laGraph, 450, Posicion, "Moneda:", "");
			imprimirTexto(tf, laGraph, 500, Posicion, "Id PagoMasivo:", "");
			foreach (ListViewItem lstItem in lvPagos.Items)
			{
				Posicion += 10;
				// Serie and padded id are joined, so "A" and "000042" print "A000042".
				imprimirTexto(tf, laGraph, 20, Posicion, lstItem.SubItems[17].Text + lstItem.SubItems[0].Text, "");
				// Payment type is cut to 20 characters so it stays clear of the column starting at
				// 170.
				if (lstItem.SubItems[4].Text.Length > 20)
				{
					imprimirTexto(tf, laGraph, 70, Posicion, lstItem.SubItems[4].Text.Substring(0, 20), "");
				}
				else
				{
					imprimirTexto(tf, laGraph, 70, Posicion, lstItem.SubItems[4].Text, "");
				}

				imprimirTexto(tf, laGraph, 170, Posicion, lstItem.SubItems[9].Text, "");
				// Reference is cut to 15 characters so it stays clear of the amount column.
				if (lstItem.SubItems[6].Text.Length > 15)
				{
					imprimirTexto(tf, laGraph, 300, Posicion, lstItem.SubItems[6].Text.Substring(0, 15), "");
				}
				else
				{
					imprimirTexto(tf, laGraph, 300, Posicion, lstItem.SubItems[6].Text, "");
				}

				// Right-aligned: the amount ends at x = 440, just left of the currency column at
				// 450.
				imprimirTexto(tf, laGraph, 440, Posicion, false, lstItem.SubItems[3].Text, "DER", "", false, "", 0, 10);
				imprimirTexto(tf, laGraph, 450, Posicion, lstItem.SubItems[5].Text, "");
				imprimirTexto(tf, laGraph, 500, Posicion, lstItem.SubItems[19].Text, "");
			}

			// The count line sits 20 points below the last row. With 3 payments the rows end at
			// 170 and the count prints at 190.
			Posicion += 20;
			imprimirTexto(tf, laGraph, 50, Posicion, "Total Pagos: " + lvPagos.Items.Count.ToString(), "");

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// A missing watermark is skipped. Any drawing error is logged and returns false, so the
		/// report is still produced.
		/// </summary>
		private bool ImprimirMarca(PdfSharp.Drawing.XGraphics _graph, int X = 0, int Y = 0)
		{
			// Presence is tested on the loaded imagenMarcaAgua, but the image actually drawn is
			// read again from rutaMarcaAgua. Pixel width and height are used as point sizes, so a
			// 200×100 image covers 200×100 points.
			try
			{
				if (Globales.clsGlobales.Current.imagenMarcaAgua == null)
				{
					return false;
				}

				PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromFile(Globales.clsGlobales.Current.rutaMarcaAgua);
				_graph.DrawImage(img, X, Y, img.PixelWidth, img.PixelHeight);
				return true;
			}
			catch (Exception ex)
			{
				Globales.clsGlobalesApp.Bitacora("Error al imprimir objeto MARCA. \r\n" + ex.Message);
			}

			return false;
		}

		/// <summary>
		/// The logo is drawn square, Ancho by Ancho, whatever its own proportions.
		/// </summary>
		private bool ImprimirLogotipo(PdfSharp.Drawing.XGraphics _graph, int X, int Y, int Ancho)
		{
			try
			{
				if (Globales.clsGlobales.Current.imagenLogotipo == null)
				{
					return false;
				}

				// The logo is converted from the in-memory image, not reread from disk.
				PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromGdiPlusImage(Globales.clsGlobales.Current.imagenLogotipo);
				_graph.DrawImage(img, X, Y, Ancho, Ancho);
				return true;
			}
			catch (Exception ex)
			{
				Globales.clsGlobalesApp.Bitacora("Error al imprimir logotipo.\r\n" + ex.Message);
			}

			return false;
		}

		/// <summary>
		/// Shorthand for left-aligned, single-line text at size 10, with the label placed before
		/// the text on the same line.
		/// </summary>
		private void imprimirTexto(PdfSharp.Drawing.Layout.XTextFormatter _tf, PdfSharp.Drawing.XGraphics _graph, double x, double y, string Texto, string Etiketa)
		{
			imprimirTexto(_tf, _graph, x, y, false, Texto, "IZQ", Etiketa, false, "", 0, 10);
		}

		/// <summary>
		/// The label is joined only when both label and text are non-empty. With "ARRIBA" it goes
		/// on its own line above the text. "DER" moves x left by the measured width so the text
		/// ends at the given x. The rectangle is sized to the measured text, so nothing wraps
		/// unless the text already has line breaks.
		/// </summary>
		private void imprimirTexto(PdfSharp.Drawing.Layout.XTextFormatter _tf, PdfSharp.Drawing.XGraphics _graph, double x, double y, bool Multilinea, string Texto, string alineacion, string Etiketa, bool LimitarTamanoTexto, string AlineacionEtiketa, int Ancho, int Tamano)
		{
			try
			{
                // A new Tahoma font of size Tamano is built on every call.
                PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Tahoma", Tamano, PdfSharp.Drawing.XFontStyleEx.Regular);
                string Completo;
                double HeigthText;
                double WidthText;
                PdfSharp.Drawing.XRect Rect;

                // Width limiting or wrapping applies only to non-empty text. Wrapping takes
                // precedence when both flags are set.
                if (LimitarTamanoTexto | Multilinea)
				{
					if (Texto != "")
					{
						if (Multilinea)
						{
							// Ancho is in points and turned into characters. A result of 0 or less
							// falls back to 50 characters.
							double AnchoLetras = ObtenerAnchoenLetras(Ancho, font, _graph);
							if (AnchoLetras <= 0)
							{
								AnchoLetras = 50d;
							}
							Texto = Utilerias.clsUtilerias.FormatearMultilinea(Texto, Convert.ToInt32(AnchoLetras));
						}
						else
						{
							Texto = Texto.Substring(0, Ancho);
						}
					}
				}

				// Example: label "Total:" with text "1,000.00" prints "Total: 1,000.00". An empty
				// text prints nothing, not even the label.
				if (Etiketa != "" && Texto != "")
				{
					if (AlineacionEtiketa == "ARRIBA")
					{
						Completo = Etiketa + "\n" + Texto;
					}
					else
					{
						Completo = Etiketa + " " + Texto;
					}
				}
				else
				{
					Completo = Texto;
				}

				HeigthText = _graph.MeasureString(Completo, font).Height;
				WidthText = _graph.MeasureString(Completo, font).Width;

				if (alineacion == "DER")
				{
					// Example: x = 440 with a measured width of 40 starts the text at 400, so it
					// ends at 440.
					x = x - WidthText;
				}

				_tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Justify;
				Rect = new PdfSharp.Drawing.XRect(x, y, WidthText, HeigthText);
				_tf.DrawString(Completo, font, PdfSharp.Drawing.XBrushes.Black, Rect, PdfSharp.Drawing.XStringFormats.TopLeft);
			}
			catch (Exception ex)
			{
				// Errors are logged with the text and label, and the rest of the page still draws.
				Globales.clsGlobalesApp.Bitacora(ex.Message + "\r\n Al Preparar impresión de texto. " + Texto + " - " + Etiketa, true);
			}
		}

		/// <summary>
		/// Counts how many "0" glyphs it takes to reach or pass AnchoPuntos. With 5-point glyphs
		/// and a width of 12, the widths run 5, 10, 15, so it returns 3. A width of 0 or less
		/// returns 0.
		/// </summary>
		private int ObtenerAnchoenLetras(double AnchoPuntos, PdfSharp.Drawing.XFont TipoLetra, PdfSharp.Drawing.XGraphics laGraph)
		{
			string espacios = "";
			double LongitudTexto = 0;

			// Adds one "0" at a time and measures again, so the cost grows with the width. The
			// loop stops as soon as the measured width reaches AnchoPuntos.
			while (AnchoPuntos > LongitudTexto)
			{
				espacios += "0";

				LongitudTexto = laGraph.MeasureString(espacios, TipoLetra).Width;
			}

			return espacios.Length;
		}

		private void btnCerrar_Click(object sender, System.EventArgs e)
		{
			// Application.Exit ends the whole application, not just this form. The closing handler
			// below still runs.
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Notifies the caller with a code that depends on the mode. Other modes send nothing.
		/// </summary>
		private void frmAuPagos_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
			{
				Utilerias.clsComVB miCom = new Utilerias.clsComVB();
				miCom.enviarMensajeCS(10);
			}

			else if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSVENTA")
			{
				Utilerias.clsComVB miCom = new Utilerias.clsComVB();
				miCom.enviarMensajeCS(13);
			}
		}

		/// <summary>
		/// The PDF of all payments is built first and its path attached. If the save failed the
		/// path is "". An invoice carrying its own balance is sent by invoice serie and id.
		/// Everything else is sent by sale id with an empty serie.
		/// </summary>
		private void BtnEnviarTodos_Click(object sender, System.EventArgs e)
		{
			// The PDF is built and saved before the send form opens. The attachment therefore
			// already exists when the form opens, unless saving failed.
			string laRuta = crearPDFTodosPagos();

			frmAuEnviar frmEnviar = new frmAuEnviar();
			frmEnviar.laSolicitud.moduloOrigen = "AUPAGOS";
			frmEnviar.laSolicitud.usuario.idUsuario = Convert.ToInt32(Globales.clsGlobales.Argumentos[4]);
			frmEnviar.laSolicitud.adjunto1 = laRuta;
			if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
			{
				if (afectarSaldo)
				{
					frmEnviar.laSolicitud.serie = txtSerieFactura.Text;
					frmEnviar.laSolicitud.idDocto = txtIdFactura.Text;
					frmEnviar.laSolicitud.operacion = "ENVIARTODOSPAGOSFACTURA";
				}

				else
				{
					frmEnviar.laSolicitud.serie = "";
					// Here txtIdVenta holds the related sale id that cargarRegistro filled from
					// the invoice's sale.
					frmEnviar.laSolicitud.idDocto = txtIdVenta.Text;
					frmEnviar.laSolicitud.operacion = "ENVIARTODOSPAGOSVENTA";
				}
			}

			else
			{
				frmEnviar.laSolicitud.serie = "";
				frmEnviar.laSolicitud.idDocto = txtIdVenta.Text;
				frmEnviar.laSolicitud.operacion = "ENVIARTODOSPAGOSVENTA";
			}

			frmEnviar.AddItemCallback = new AddItemDelegateEnviar(retornoEnviarFn);
			frmEnviar.Show();
		}

		private void lblBitacora_Click(object sender, System.EventArgs e)
		{
			lblBitacora.Text = Globales.clsGlobales.citaBiblica.obtenerCita();
		}

		private void btnPagoMasivo_Click(object sender, EventArgs e)
        {
			// No callback is attached, so a new bulk payment appears in the list only after the
			// next reload.
			frmNuPagoMasivo frmpagomasivo = new frmNuPagoMasivo();

			if (Globales.clsGlobales.Argumentos[1] == "CARGARPAGOSFACTURA")
			{
				if (afectarSaldo)
				{
					frmpagomasivo.laSolicitud.operacion = "NUEVOPAGOMASIVOFACTURA";
				}

				else
				{
					frmpagomasivo.laSolicitud.operacion = "NUEVOPAGOMASIVOVENTA";
				}
			}

			else
			{
				frmpagomasivo.laSolicitud.operacion = "NUEVOPAGOMASIVOVENTA";
			}

			// The bulk payment form receives the client id from txtCliente.Tag, not the document
			// id, along with the full user object.
			frmpagomasivo.laSolicitud.idDocto = txtCliente.Tag.ToString();
			frmpagomasivo.laSolicitud.caja = Globales.clsGlobales.Argumentos[6].ToString();
			frmpagomasivo.laSolicitud.corte = Globales.clsGlobales.Argumentos[5].ToString();
			frmpagomasivo.laSolicitud.usuario = Globales.clsGlobales.Current.s_Usuario;

			frmpagomasivo.Show();
		}

		/// <summary>
		/// Compares the stored paid total with the sum of non-cancelled payments shown. Either
		/// value that fails to parse counts as 0. For example, stored 1,000.00 against rows of 600
		/// and 250 plus a cancelled 100 gives 850; after confirmation the stored total is set to
		/// 850.
		/// </summary>
		private void btnVerificarSaldo_Click(object sender, EventArgs e)
		{
			decimal TotalPagado = 0;
			try
			{
				// txtTotalPagado holds fTotales text, so it is parsed with NumberStyles.Currency.
				// That style accepts group separators and a currency symbol of the current
				// culture.
				TotalPagado = decimal.Parse(txtTotalPagado.Text, System.Globalization.NumberStyles.Currency);
			}
			catch { }

			decimal TotalPagosDetalle = 0;
			try
			{
				TotalPagosDetalle = decimal.Parse(lblTotalPagosDetalle.Text, System.Globalization.NumberStyles.Currency);
			}
			catch { }

			// The comparison is exact on decimals, so any difference, even one cent, offers an
			// adjustment.
			if (TotalPagado != TotalPagosDetalle)
			{
				if (System.Windows.Forms.MessageBox.Show("¿Desea ajustar saldo?", "AVISO", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					return;

				long idDocto;
				// The ventas row is updated whenever the sale owns the balance. That is sale mode,
				// or an invoice without its own balance.
				if (operacion == "CARGARPAGOSVENTA" || (operacion == "CARGARPAGOSFACTURA" && !afectarSaldo))
				{
					// The id must parse as a whole number before the update runs. Otherwise the
					// failure message is shown.
					if (long.TryParse(txtIdVenta.Text, out idDocto) && Conexiones.clsConexion.EjecutarComando("update ventas set totalPagado = " + TotalPagosDetalle.ToString() + " where id = " + txtIdVenta.Text, ""))
					{
						MessageBox.Show("Operación satisfactoria", "Operación satisfactoria.");
					}
					else
					{
						MessageBox.Show("No se pudo ejecutar sql", "Aviso.");
					}
				}

				else if (operacion == "CARGARPAGOSFACTURA")
				{
					// Only the invoice with this id and serie is updated. Serie quotes are
					// doubled.
					if (long.TryParse(txtIdFactura.Text, out idDocto) && Conexiones.clsConexion.EjecutarComando("update tblFacturas set totalPagado = " + TotalPagosDetalle.ToString() + " where id = " + txtIdFactura.Text + " and serie like '" + txtSerieFactura.Text.Replace("'", "''") + "'", ""))
					{
						MessageBox.Show("Operación satisfactoria", "Operación satisfactoria.");
					}
					else
					{
						MessageBox.Show("No se pudo ejecutar sql", "Aviso.");
					}
				}

				else
				{
					MessageBox.Show("Sin procedimiento para este argumento. " + operacion, "Aviso.");
				}

				// Reloads so the header shows the adjusted paid and pending amounts.
				cargarRegistro(Globales.clsGlobales.Argumentos[2], Globales.clsGlobales.Argumentos[3]);
			}
			else
			{
				MessageBox.Show("Saldo verificado.", "Operación satisfactoria.");
			}
		}
		#endregion

		#region "DISEÑADOR"
		/// <summary>
		/// Designer container for components, released by Dispose along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control and adds the lvPagos columns in the same order consultarPagos adds
		/// subitems, 22 in all. The Load and FormClosing handlers are wired at the end. Sample
		/// texts such as "000000", "AA" and "000,000,000.00" are cleared by limpiarDocumento during
		/// load.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnPagar = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lvPagos = new System.Windows.Forms.ListView();
			this.colIdPago = new System.Windows.Forms.ColumnHeader();
			this.colTimbrado = new System.Windows.Forms.ColumnHeader();
			this.colCancelado = new System.Windows.Forms.ColumnHeader();
			this.colImporte = new System.Windows.Forms.ColumnHeader();
			this.colTipoPago = new System.Windows.Forms.ColumnHeader();
			this.colMoneda = new System.Windows.Forms.ColumnHeader();
			this.colReferencia = new System.Windows.Forms.ColumnHeader();
			this.colBancoDestino = new System.Windows.Forms.ColumnHeader();
			this.colCtaDestino = new System.Windows.Forms.ColumnHeader();
			this.colFechaReferencia = new System.Windows.Forms.ColumnHeader();
			this.colFechaAlta = new System.Windows.Forms.ColumnHeader();
			this.colUsuarioAlta = new System.Windows.Forms.ColumnHeader();
			this.colCantidad = new System.Windows.Forms.ColumnHeader();
			this.colTipoCambio = new System.Windows.Forms.ColumnHeader();
			this.colSaldoAnterior = new System.Windows.Forms.ColumnHeader();
			this.colNuevoSaldo = new System.Windows.Forms.ColumnHeader();
			this.colParcialidad = new System.Windows.Forms.ColumnHeader();
			this.colSeriePago = new System.Windows.Forms.ColumnHeader();
			this.colIdCorte = new System.Windows.Forms.ColumnHeader();
			this.colIdPagoMasivo = new System.Windows.Forms.ColumnHeader();
			this.txtIdVenta = new System.Windows.Forms.TextBox();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTotalPagado = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPendiente = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtIdCotizacion = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtIdFactura = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btnTimbrar = new System.Windows.Forms.Button();
			this.btnCancelar = new System.Windows.Forms.Button();
			this.btnImprimirTodos = new System.Windows.Forms.Button();
			this.btnEliminar = new System.Windows.Forms.Button();
			this.btnPDF = new System.Windows.Forms.Button();
			this.btnCerrar = new System.Windows.Forms.Button();
			this.btnConsultar = new System.Windows.Forms.Button();
			this.lblBitacora = new System.Windows.Forms.Label();
			this.txtCliente = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtSerieFactura = new System.Windows.Forms.TextBox();
			this.btnEnviarPago = new System.Windows.Forms.Button();
			this.btnBitacora = new System.Windows.Forms.Button();
			this.txtReferencia = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtMoneda = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.pnlNotaPie = new System.Windows.Forms.Panel();
			this.btnPagoMasivo = new System.Windows.Forms.Button();
			this.btnEnviarTodos = new System.Windows.Forms.Button();
			this.pnlEncabezado = new System.Windows.Forms.Panel();
			this.lblResultados = new System.Windows.Forms.Label();
			this.btnVerificarSaldo = new System.Windows.Forms.Button();
			this.lblTotalPagosDetalle = new System.Windows.Forms.Label();
			this.colCP = new System.Windows.Forms.ColumnHeader();
			this.colMontoADocto = new System.Windows.Forms.ColumnHeader();
			this.pnlNotaPie.SuspendLayout();
			this.pnlEncabezado.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPagar
			// 
			this.btnPagar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPagar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPagar.Location = new System.Drawing.Point(659, 90);
			this.btnPagar.Name = "btnPagar";
			this.btnPagar.Size = new System.Drawing.Size(98, 41);
			this.btnPagar.TabIndex = 0;
			this.btnPagar.Text = "Pagar";
			this.btnPagar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnPagar.UseVisualStyleBackColor = true;
			this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(41, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 11);
			this.label1.TabIndex = 1;
			this.label1.Text = "Id Venta";
			// 
			// lvPagos
			// 
			this.lvPagos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.lvPagos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colIdPago,
			this.colTimbrado,
			this.colCancelado,
			this.colImporte,
			this.colTipoPago,
			this.colMoneda,
			this.colReferencia,
			this.colBancoDestino,
			this.colCtaDestino,
			this.colFechaReferencia,
			this.colFechaAlta,
			this.colUsuarioAlta,
			this.colCantidad,
			this.colTipoCambio,
			this.colSaldoAnterior,
			this.colNuevoSaldo,
			this.colParcialidad,
			this.colSeriePago,
			this.colIdCorte,
			this.colIdPagoMasivo,
			this.colCP,
			this.colMontoADocto});
			this.lvPagos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvPagos.ForeColor = System.Drawing.Color.Blue;
			this.lvPagos.FullRowSelect = true;
			this.lvPagos.GridLines = true;
			this.lvPagos.HideSelection = false;
			this.lvPagos.Location = new System.Drawing.Point(32, 155);
			this.lvPagos.MultiSelect = false;
			this.lvPagos.Name = "lvPagos";
			this.lvPagos.Size = new System.Drawing.Size(583, 267);
			this.lvPagos.TabIndex = 2;
			this.lvPagos.UseCompatibleStateImageBehavior = false;
			this.lvPagos.View = System.Windows.Forms.View.Details;
			// 
			// colIdPago
			// 
			this.colIdPago.Text = "Id Pago";
			// 
			// colTimbrado
			// 
			this.colTimbrado.Text = "Timbrado";
			this.colTimbrado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colCancelado
			// 
			this.colCancelado.Text = "Cancelado";
			this.colCancelado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colImporte
			// 
			this.colImporte.Text = "Importe";
			this.colImporte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colImporte.Width = 120;
			// 
			// colTipoPago
			// 
			this.colTipoPago.Text = "Tipo Pago";
			this.colTipoPago.Width = 120;
			// 
			// colMoneda
			// 
			this.colMoneda.Text = "Moneda";
			// 
			// colReferencia
			// 
			this.colReferencia.Text = "Referencia";
			// 
			// colBancoDestino
			// 
			this.colBancoDestino.Text = "Banco Destino";
			// 
			// colCtaDestino
			// 
			this.colCtaDestino.Text = "Cuenta Destino";
			// 
			// colFechaReferencia
			// 
			this.colFechaReferencia.Text = "Fecha Referencia";
			// 
			// colFechaAlta
			// 
			this.colFechaAlta.Text = "Fecha Alta";
			// 
			// colUsuarioAlta
			// 
			this.colUsuarioAlta.Text = "Usuario Alta";
			this.colUsuarioAlta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colCantidad
			// 
			this.colCantidad.Text = "Cantidad";
			this.colCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colCantidad.Width = 120;
			// 
			// colTipoCambio
			// 
			this.colTipoCambio.Text = "Tipo Cambio";
			this.colTipoCambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// colSaldoAnterior
			// 
			this.colSaldoAnterior.Text = "Saldo Anterior";
			this.colSaldoAnterior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colSaldoAnterior.Width = 120;
			// 
			// colNuevoSaldo
			// 
			this.colNuevoSaldo.Text = "Nuevo Saldo";
			this.colNuevoSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colNuevoSaldo.Width = 120;
			// 
			// colParcialidad
			// 
			this.colParcialidad.Text = "Parcialidad";
			this.colParcialidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colSeriePago
			// 
			this.colSeriePago.Text = "Serie";
			this.colSeriePago.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colIdCorte
			// 
			this.colIdCorte.Text = "Id Corte";
			this.colIdCorte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colIdPagoMasivo
			// 
			this.colIdPagoMasivo.Text = "Id Pago Masivo";
			this.colIdPagoMasivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtIdVenta
			// 
			this.txtIdVenta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(229)))), ((int)(((byte)(246)))));
			this.txtIdVenta.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIdVenta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.txtIdVenta.Location = new System.Drawing.Point(32, 44);
			this.txtIdVenta.Name = "txtIdVenta";
			this.txtIdVenta.ReadOnly = true;
			this.txtIdVenta.Size = new System.Drawing.Size(100, 23);
			this.txtIdVenta.TabIndex = 3;
			this.txtIdVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTotal
			// 
			this.txtTotal.BackColor = System.Drawing.Color.White;
			this.txtTotal.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTotal.ForeColor = System.Drawing.Color.Black;
			this.txtTotal.Location = new System.Drawing.Point(228, 98);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.Size = new System.Drawing.Size(138, 30);
			this.txtTotal.TabIndex = 5;
			this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(242, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(26, 11);
			this.label2.TabIndex = 4;
			this.label2.Text = "Total";
			// 
			// txtTotalPagado
			// 
			this.txtTotalPagado.BackColor = System.Drawing.Color.White;
			this.txtTotalPagado.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTotalPagado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.txtTotalPagado.Location = new System.Drawing.Point(372, 98);
			this.txtTotalPagado.Name = "txtTotalPagado";
			this.txtTotalPagado.ReadOnly = true;
			this.txtTotalPagado.Size = new System.Drawing.Size(138, 30);
			this.txtTotalPagado.TabIndex = 7;
			this.txtTotalPagado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(379, 82);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 11);
			this.label3.TabIndex = 6;
			this.label3.Text = "Pagado";
			// 
			// txtPendiente
			// 
			this.txtPendiente.BackColor = System.Drawing.Color.White;
			this.txtPendiente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPendiente.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPendiente.ForeColor = System.Drawing.Color.Maroon;
			this.txtPendiente.Location = new System.Drawing.Point(516, 98);
			this.txtPendiente.MaxLength = 0;
			this.txtPendiente.Name = "txtPendiente";
			this.txtPendiente.ReadOnly = true;
			this.txtPendiente.Size = new System.Drawing.Size(138, 30);
			this.txtPendiente.TabIndex = 9;
			this.txtPendiente.Text = "000,000,000.00";
			this.txtPendiente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(523, 82);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(46, 11);
			this.label4.TabIndex = 8;
			this.label4.Text = "Pendiente";
			// 
			// txtIdCotizacion
			// 
			this.txtIdCotizacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(254)))), ((int)(((byte)(233)))));
			this.txtIdCotizacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIdCotizacion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.txtIdCotizacion.Location = new System.Drawing.Point(271, 44);
			this.txtIdCotizacion.Name = "txtIdCotizacion";
			this.txtIdCotizacion.ReadOnly = true;
			this.txtIdCotizacion.Size = new System.Drawing.Size(100, 23);
			this.txtIdCotizacion.TabIndex = 11;
			this.txtIdCotizacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Green;
			this.label5.Location = new System.Drawing.Point(280, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 11);
			this.label5.TabIndex = 10;
			this.label5.Text = "Id Cotizacion";
			// 
			// txtIdFactura
			// 
			this.txtIdFactura.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(128)))));
			this.txtIdFactura.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIdFactura.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.txtIdFactura.Location = new System.Drawing.Point(167, 44);
			this.txtIdFactura.Name = "txtIdFactura";
			this.txtIdFactura.ReadOnly = true;
			this.txtIdFactura.Size = new System.Drawing.Size(100, 23);
			this.txtIdFactura.TabIndex = 13;
			this.txtIdFactura.Text = "000000";
			this.txtIdFactura.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.label6.Location = new System.Drawing.Point(149, 28);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 11);
			this.label6.TabIndex = 12;
			this.label6.Text = "Id Factura";
			// 
			// btnTimbrar
			// 
			this.btnTimbrar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTimbrar.Location = new System.Drawing.Point(658, 154);
			this.btnTimbrar.Name = "btnTimbrar";
			this.btnTimbrar.Size = new System.Drawing.Size(98, 57);
			this.btnTimbrar.TabIndex = 14;
			this.btnTimbrar.Text = "Timbrar";
			this.btnTimbrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnTimbrar.UseVisualStyleBackColor = true;
			this.btnTimbrar.Click += new System.EventHandler(this.btnTimbrar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancelar.ForeColor = System.Drawing.Color.Maroon;
			this.btnCancelar.Location = new System.Drawing.Point(658, 311);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(98, 41);
			this.btnCancelar.TabIndex = 15;
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnCancelar.UseVisualStyleBackColor = true;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// btnImprimirTodos
			// 
			this.btnImprimirTodos.BackColor = System.Drawing.Color.White;
			this.btnImprimirTodos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnImprimirTodos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImprimirTodos.Location = new System.Drawing.Point(432, 9);
			this.btnImprimirTodos.Name = "btnImprimirTodos";
			this.btnImprimirTodos.Size = new System.Drawing.Size(110, 41);
			this.btnImprimirTodos.TabIndex = 16;
			this.btnImprimirTodos.Text = "PDF Todos";
			this.btnImprimirTodos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnImprimirTodos.UseVisualStyleBackColor = false;
			this.btnImprimirTodos.Click += new System.EventHandler(this.btnImprimirTodos_Click);
			// 
			// btnEliminar
			// 
			this.btnEliminar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEliminar.ForeColor = System.Drawing.Color.Maroon;
			this.btnEliminar.Location = new System.Drawing.Point(658, 358);
			this.btnEliminar.Name = "btnEliminar";
			this.btnEliminar.Size = new System.Drawing.Size(98, 41);
			this.btnEliminar.TabIndex = 17;
			this.btnEliminar.Text = "Eliminar";
			this.btnEliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnEliminar.UseVisualStyleBackColor = true;
			this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
			// 
			// btnPDF
			// 
			this.btnPDF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPDF.Location = new System.Drawing.Point(658, 264);
			this.btnPDF.Name = "btnPDF";
			this.btnPDF.Size = new System.Drawing.Size(98, 41);
			this.btnPDF.TabIndex = 18;
			this.btnPDF.Text = "PDF";
			this.btnPDF.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnPDF.UseVisualStyleBackColor = true;
			this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
			// 
			// btnCerrar
			// 
			this.btnCerrar.BackColor = System.Drawing.Color.White;
			this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCerrar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCerrar.Location = new System.Drawing.Point(664, 9);
			this.btnCerrar.Name = "btnCerrar";
			this.btnCerrar.Size = new System.Drawing.Size(98, 41);
			this.btnCerrar.TabIndex = 19;
			this.btnCerrar.Text = "Cerrar";
			this.btnCerrar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnCerrar.UseVisualStyleBackColor = false;
			this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
			// 
			// btnConsultar
			// 
			this.btnConsultar.FlatAppearance.BorderSize = 0;
			this.btnConsultar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConsultar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConsultar.Location = new System.Drawing.Point(659, 31);
			this.btnConsultar.Name = "btnConsultar";
			this.btnConsultar.Size = new System.Drawing.Size(98, 41);
			this.btnConsultar.TabIndex = 20;
			this.btnConsultar.Text = "Consultar";
			this.btnConsultar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConsultar.UseVisualStyleBackColor = true;
			this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
			// 
			// lblBitacora
			// 
			this.lblBitacora.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBitacora.ForeColor = System.Drawing.Color.LightBlue;
			this.lblBitacora.Location = new System.Drawing.Point(29, 501);
			this.lblBitacora.Name = "lblBitacora";
			this.lblBitacora.Size = new System.Drawing.Size(727, 28);
			this.lblBitacora.TabIndex = 21;
			this.lblBitacora.Text = "Bienvenid@\r\nBitacora\r\n";
			this.lblBitacora.Click += new System.EventHandler(this.lblBitacora_Click);
			// 
			// txtCliente
			// 
			this.txtCliente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
			this.txtCliente.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCliente.ForeColor = System.Drawing.Color.Purple;
			this.txtCliente.Location = new System.Drawing.Point(377, 44);
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.ReadOnly = true;
			this.txtCliente.Size = new System.Drawing.Size(275, 23);
			this.txtCliente.TabIndex = 23;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label7.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.Purple;
			this.label7.Location = new System.Drawing.Point(387, 28);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(34, 11);
			this.label7.TabIndex = 22;
			this.label7.Text = "Cliente";
			// 
			// txtSerieFactura
			// 
			this.txtSerieFactura.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(225)))));
			this.txtSerieFactura.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSerieFactura.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.txtSerieFactura.Location = new System.Drawing.Point(140, 44);
			this.txtSerieFactura.Name = "txtSerieFactura";
			this.txtSerieFactura.ReadOnly = true;
			this.txtSerieFactura.Size = new System.Drawing.Size(30, 23);
			this.txtSerieFactura.TabIndex = 24;
			this.txtSerieFactura.Text = "AA";
			this.txtSerieFactura.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnEnviarPago
			// 
			this.btnEnviarPago.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEnviarPago.Location = new System.Drawing.Point(658, 217);
			this.btnEnviarPago.Name = "btnEnviarPago";
			this.btnEnviarPago.Size = new System.Drawing.Size(98, 41);
			this.btnEnviarPago.TabIndex = 25;
			this.btnEnviarPago.Text = "Enviar";
			this.btnEnviarPago.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnEnviarPago.UseVisualStyleBackColor = true;
			this.btnEnviarPago.Click += new System.EventHandler(this.btnEnviarPago_Click);
			// 
			// btnBitacora
			// 
			this.btnBitacora.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.btnBitacora.FlatAppearance.BorderSize = 0;
			this.btnBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBitacora.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBitacora.Location = new System.Drawing.Point(38, 9);
			this.btnBitacora.Name = "btnBitacora";
			this.btnBitacora.Size = new System.Drawing.Size(65, 41);
			this.btnBitacora.TabIndex = 26;
			this.btnBitacora.Text = "Bitacora";
			this.btnBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnBitacora.UseVisualStyleBackColor = false;
			this.btnBitacora.Click += new System.EventHandler(this.btnBitacora_Click);
			// 
			// txtReferencia
			// 
			this.txtReferencia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtReferencia.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtReferencia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtReferencia.Location = new System.Drawing.Point(32, 96);
			this.txtReferencia.Name = "txtReferencia";
			this.txtReferencia.ReadOnly = true;
			this.txtReferencia.Size = new System.Drawing.Size(100, 23);
			this.txtReferencia.TabIndex = 28;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label8.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.Gray;
			this.label8.Location = new System.Drawing.Point(42, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 11);
			this.label8.TabIndex = 27;
			this.label8.Text = "Referencia";
			// 
			// txtMoneda
			// 
			this.txtMoneda.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtMoneda.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMoneda.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMoneda.Location = new System.Drawing.Point(138, 96);
			this.txtMoneda.Name = "txtMoneda";
			this.txtMoneda.ReadOnly = true;
			this.txtMoneda.Size = new System.Drawing.Size(84, 23);
			this.txtMoneda.TabIndex = 30;
			this.txtMoneda.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.label9.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.Gray;
			this.label9.Location = new System.Drawing.Point(148, 80);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(38, 11);
			this.label9.TabIndex = 29;
			this.label9.Text = "Moneda";
			// 
			// pnlNotaPie
			// 
			this.pnlNotaPie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pnlNotaPie.Controls.Add(this.btnPagoMasivo);
			this.pnlNotaPie.Controls.Add(this.btnEnviarTodos);
			this.pnlNotaPie.Controls.Add(this.btnCerrar);
			this.pnlNotaPie.Controls.Add(this.btnImprimirTodos);
			this.pnlNotaPie.Controls.Add(this.btnBitacora);
			this.pnlNotaPie.Location = new System.Drawing.Point(-6, 440);
			this.pnlNotaPie.Name = "pnlNotaPie";
			this.pnlNotaPie.Size = new System.Drawing.Size(843, 58);
			this.pnlNotaPie.TabIndex = 31;
			// 
			// btnPagoMasivo
			// 
			this.btnPagoMasivo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.btnPagoMasivo.FlatAppearance.BorderSize = 0;
			this.btnPagoMasivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPagoMasivo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPagoMasivo.Location = new System.Drawing.Point(109, 9);
			this.btnPagoMasivo.Name = "btnPagoMasivo";
			this.btnPagoMasivo.Size = new System.Drawing.Size(82, 41);
			this.btnPagoMasivo.TabIndex = 28;
			this.btnPagoMasivo.Text = "Pago masivo";
			this.btnPagoMasivo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnPagoMasivo.UseVisualStyleBackColor = false;
			this.btnPagoMasivo.Click += new System.EventHandler(this.btnPagoMasivo_Click);
			// 
			// btnEnviarTodos
			// 
			this.btnEnviarTodos.BackColor = System.Drawing.Color.White;
			this.btnEnviarTodos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEnviarTodos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEnviarTodos.Location = new System.Drawing.Point(548, 9);
			this.btnEnviarTodos.Name = "btnEnviarTodos";
			this.btnEnviarTodos.Size = new System.Drawing.Size(110, 41);
			this.btnEnviarTodos.TabIndex = 27;
			this.btnEnviarTodos.Text = "Enviar Todos";
			this.btnEnviarTodos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnEnviarTodos.UseVisualStyleBackColor = false;
			this.btnEnviarTodos.Click += new System.EventHandler(this.BtnEnviarTodos_Click);
			// 
			// pnlEncabezado
			// 
			this.pnlEncabezado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pnlEncabezado.Controls.Add(this.btnConsultar);
			this.pnlEncabezado.Controls.Add(this.btnPagar);
			this.pnlEncabezado.Location = new System.Drawing.Point(1, -3);
			this.pnlEncabezado.Name = "pnlEncabezado";
			this.pnlEncabezado.Size = new System.Drawing.Size(836, 144);
			this.pnlEncabezado.TabIndex = 32;
			// 
			// lblResultados
			// 
			this.lblResultados.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResultados.ForeColor = System.Drawing.Color.Blue;
			this.lblResultados.Location = new System.Drawing.Point(29, 424);
			this.lblResultados.Name = "lblResultados";
			this.lblResultados.Size = new System.Drawing.Size(586, 22);
			this.lblResultados.TabIndex = 33;
			this.lblResultados.Text = "Bienvenid@";
			this.lblResultados.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnVerificarSaldo
			// 
			this.btnVerificarSaldo.FlatAppearance.BorderSize = 0;
			this.btnVerificarSaldo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnVerificarSaldo.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnVerificarSaldo.ForeColor = System.Drawing.Color.LightSeaGreen;
			this.btnVerificarSaldo.Location = new System.Drawing.Point(658, 405);
			this.btnVerificarSaldo.Name = "btnVerificarSaldo";
			this.btnVerificarSaldo.Size = new System.Drawing.Size(98, 29);
			this.btnVerificarSaldo.TabIndex = 34;
			this.btnVerificarSaldo.Text = "Verificar";
			this.btnVerificarSaldo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnVerificarSaldo.UseVisualStyleBackColor = true;
			this.btnVerificarSaldo.Click += new System.EventHandler(this.btnVerificarSaldo_Click);
			// 
			// lblTotalPagosDetalle
			// 
			this.lblTotalPagosDetalle.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalPagosDetalle.ForeColor = System.Drawing.Color.Blue;
			this.lblTotalPagosDetalle.Location = new System.Drawing.Point(28, 424);
			this.lblTotalPagosDetalle.Name = "lblTotalPagosDetalle";
			this.lblTotalPagosDetalle.Size = new System.Drawing.Size(92, 13);
			this.lblTotalPagosDetalle.TabIndex = 35;
			this.lblTotalPagosDetalle.Text = "0";
			this.lblTotalPagosDetalle.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// colCP
			// 
			this.colCP.Text = "Código postal";
			// 
			// colMontoADocto
			// 
			this.colMontoADocto.Text = "Monto a Docto";
			this.colMontoADocto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// frmEdPagos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(771, 533);
			this.Controls.Add(this.lblTotalPagosDetalle);
			this.Controls.Add(this.btnVerificarSaldo);
			this.Controls.Add(this.txtMoneda);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txtReferencia);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnEnviarPago);
			this.Controls.Add(this.txtSerieFactura);
			this.Controls.Add(this.txtCliente);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblBitacora);
			this.Controls.Add(this.btnPDF);
			this.Controls.Add(this.btnEliminar);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.btnTimbrar);
			this.Controls.Add(this.txtIdFactura);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtIdCotizacion);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtTotalPagado);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtIdVenta);
			this.Controls.Add(this.lvPagos);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtPendiente);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pnlEncabezado);
			this.Controls.Add(this.pnlNotaPie);
			this.Controls.Add(this.lblResultados);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmEdPagos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Relación de pagos";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAuPagos_FormClosing);
			this.Load += new System.EventHandler(this.frmAuPagos_Load);
			this.pnlNotaPie.ResumeLayout(false);
			this.pnlEncabezado.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnPagar;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// A single-select, full-row list. Every handler reads the selected row's subitems by fixed
		/// index.
		/// </summary>
		private System.Windows.Forms.ListView lvPagos;
		/// <summary>
		/// Read-only, and empty for an invoice that carries its own balance, since only the sale
		/// branches fill it.
		/// </summary>
		private System.Windows.Forms.TextBox txtIdVenta;
		private System.Windows.Forms.TextBox txtTotal;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Holds the paid total as formatted by fTotales. btnVerificarSaldo compares it with
		/// lblTotalPagosDetalle.
		/// </summary>
		private System.Windows.Forms.TextBox txtTotalPagado;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPendiente;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtIdCotizacion;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtIdFactura;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnTimbrar;
		private System.Windows.Forms.Button btnCancelar;
		private System.Windows.Forms.Button btnImprimirTodos;
		private System.Windows.Forms.Button btnEliminar;
		private System.Windows.Forms.ColumnHeader colIdPago;
		private System.Windows.Forms.ColumnHeader colTimbrado;
		private System.Windows.Forms.ColumnHeader colCancelado;
		private System.Windows.Forms.ColumnHeader colImporte;
		private System.Windows.Forms.ColumnHeader colTipoPago;
		private System.Windows.Forms.ColumnHeader colMoneda;
		private System.Windows.Forms.ColumnHeader colReferencia;
		private System.Windows.Forms.ColumnHeader colBancoDestino;
		private System.Windows.Forms.ColumnHeader colCtaDestino;
		private System.Windows.Forms.ColumnHeader colFechaReferencia;
		private System.Windows.Forms.ColumnHeader colFechaAlta;
		private System.Windows.Forms.ColumnHeader colUsuarioAlta;
		private System.Windows.Forms.ColumnHeader colCantidad;
		private System.Windows.Forms.ColumnHeader colTipoCambio;
		private System.Windows.Forms.ColumnHeader colSaldoAnterior;
		private System.Windows.Forms.ColumnHeader colNuevoSaldo;
		private System.Windows.Forms.ColumnHeader colParcialidad;
		/// <summary>
		/// Index 17, the payment's own serie. Stamp, cancel, delete and send all pass it as the
		/// serie.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colSeriePago;
		private System.Windows.Forms.ColumnHeader colIdCorte;
		/// <summary>
		/// Index 19, the zero-padded bulk id, which is "000000" for a single payment.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colIdPagoMasivo;
		private System.Windows.Forms.Button btnPDF;
		private System.Windows.Forms.Button btnCerrar;
		private System.Windows.Forms.Button btnConsultar;
		private System.Windows.Forms.Label lblBitacora;
		/// <summary>
		/// Text shows the client name. Tag holds the client id, set by cargarRegistro and reset to
		/// "" on clear.
		/// </summary>
		private System.Windows.Forms.TextBox txtCliente;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtSerieFactura;
		private System.Windows.Forms.Button btnEnviarPago;
		private System.Windows.Forms.Button btnBitacora;
		private System.Windows.Forms.TextBox txtReferencia;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtMoneda;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel pnlNotaPie;
		private System.Windows.Forms.Panel pnlEncabezado;
		private System.Windows.Forms.Button btnEnviarTodos;
		private System.Windows.Forms.Label lblResultados;
		private System.Windows.Forms.Button btnPagoMasivo;
		private System.Windows.Forms.Button btnVerificarSaldo;
		/// <summary>
		/// Holds the running sum of non-cancelled amounts as formatted text. It serves as both the
		/// accumulator and the display.
		/// </summary>
		private System.Windows.Forms.Label lblTotalPagosDetalle;
		/// <summary>
		/// Header at index 20, filled from residenciaFiscalReceptor.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colCP;
		/// <summary>
		/// Last column, index 21, filled from montoaDocto.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colMontoADocto;
		#endregion
	}
}
