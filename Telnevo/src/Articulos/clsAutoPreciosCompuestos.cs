/*
 * Recalculates and saves the sale prices of each auto-priced compound article that
 * obtenerCompuestosAutoPrecio returns for an article in a given purchase. aplicarPrecios walks the
 * purchase detail rows and finds the compounds for each article. For each compound it sums the
 * component costs, derives prices B to E from that sum plus per-compound amounts and margins, and
 * saves them through clsArticulo. Progress goes out through the enviarMsg delegate, which the
 * caller must set before calling, since every log call invokes it.
 */
using Telnevo.Compras;
using Telnevo.Utilerias;
using System;
using System.Data;
using System.Windows.Forms;

namespace Telnevo.Articulos
{
	internal class clsAutoPreciosCompuestos
	{
		/// <summary>
		/// Receives every progress message with an advance value of 1; invoking it while it is null
		/// throws NullReferenceException.
		/// </summary>
		public AddItemDelegEnviar enviarMsg;

		/// <summary>
		/// Returns true when the id is not numeric, when an exception was caught, or when any
		/// compound reached the save step, stored or not; it returns false when there are no detail
		/// rows or no compound reached the save step.
		/// </summary>
		public bool aplicarPrecios(string idCompra)
		{
			bool resultado = false;

			if (!Telnevo.Utilerias.clsUtilerias.esNumerico(idCompra))
			{
				Bitacora("Id compra no es numérico.");
				resultado = true;
			}

			else
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					Bitacora("Consultando detalle de compra " + idCompra);

					using (DataTableReader lectorDetalle = new DataTableReader(new clsCompra().cargarDetalleCompraDt(idCompra)))
					{
						if (!lectorDetalle.HasRows)
						{
							Bitacora("Sin registros de detalle.");
						}
						else
						{
							while (lectorDetalle.Read())
							{
								Bitacora("Código " + lectorDetalle["codigoart"].ToString());
								using (DataTableReader lectorCompuestos = new DataTableReader(new clsComponenteArticulo().obtenerCompuestosAutoPrecio(lectorDetalle["codigoart"].ToString())))
								{
									if (!lectorCompuestos.HasRows)
									{
										Bitacora("Sin registros de compuestos con autoprecio.");
										// Moves on to the next detail row, because no auto-priced
										// compound uses this article.
										continue;
									}
									decimal costoNeto = 0m;
									decimal costoBruto = 0m;
									clsArticulo articulos = new clsArticulo();
									while (lectorCompuestos.Read())
									{
										Bitacora("Compuesto " + lectorCompuestos["codigokit"].ToString());
										// Resets the totals for each compound, because costoNeto
										// and costoBruto are declared outside this loop and would
										// otherwise carry over.
										costoNeto = 0m;
										costoBruto = 0m;
										using (DataTableReader lectorComponentes = new DataTableReader(new clsComponenteArticulo().obtenerComponentes(lectorCompuestos["codigokit"].ToString())))
										{
											if (!lectorComponentes.HasRows)
											{
												Bitacora("Sin registros de componentes.");
												// Skips the save for this compound, leaving its
												// prices unchanged, and moves to the next compound.
												continue;
											}
											while (lectorComponentes.Read())
											{
												decimal costoComponente = 0m;
												decimal importeComponente = 0m;
												importeComponente = Convert.ToDecimal(lectorComponentes["cantidad"]) * Convert.ToDecimal(lectorComponentes["precio"]);
												// Each discount applies to what the previous one
												// left: cantidad 2, precio 100 and desccompra1 0.1
												// give an importe of 200 and a cost of 180.
												costoComponente = importeComponente * (decimal.One - Convert.ToDecimal(lectorComponentes["desccompra1"])) * (decimal.One - Convert.ToDecimal(lectorComponentes["desccompra2"])) * (decimal.One - Convert.ToDecimal(lectorComponentes["desccompra3"]));
												// A null or non-boolean civaCompra counts as false
												// and leaves the cost untaxed; with ivacompra 0.16
												// and ivacompra2 0, the 180 above becomes 208.8.
												if ((lectorComponentes["civaCompra"] as bool?).GetValueOrDefault())
												{
													costoComponente = costoComponente * (decimal.One + Convert.ToDecimal(lectorComponentes["ivacompra2"])) * (decimal.One + Convert.ToDecimal(lectorComponentes["ivacompra"]));
												}
												// costoBruto keeps the sum before discounts and
												// taxes, and that sum is stored as precioA.
												costoBruto += importeComponente;
												costoNeto += costoComponente;
											}
										}
										// Each price adds a fixed amount to the net cost and then
										// applies a margin: a net cost of 208.8, montoutb 20 and
										// utmayoreo 0.3 give (208.8 + 20) × 1.3 = 297.44.
										decimal nuevoPrecioB = (costoNeto + Convert.ToDecimal(lectorCompuestos["montoutb"])) * (decimal.One + Convert.ToDecimal(lectorCompuestos["utmayoreo"]));
										decimal nuevoPrecioC = (costoNeto + Convert.ToDecimal(lectorCompuestos["montoutc"])) * (decimal.One + Convert.ToDecimal(lectorCompuestos["utmenudeo"]));
										decimal nuevoPrecioD = (costoNeto + Convert.ToDecimal(lectorCompuestos["montoutd"])) * (decimal.One + Convert.ToDecimal(lectorCompuestos["ut3"]));
										decimal nuevoPrecioE = (costoNeto + Convert.ToDecimal(lectorCompuestos["montoute"])) * (decimal.One + Convert.ToDecimal(lectorCompuestos["ut4"]));
										mdlArticulo articulo = new mdlArticulo
										{
											codigo = lectorCompuestos["codigokit"].ToString(),
											precioA = costoBruto,
											precioB = nuevoPrecioB,
											precioC = nuevoPrecioC,
											precioD = nuevoPrecioD,
											precioE = nuevoPrecioE
										};
										string mensaje = null;
										// Saves all five prices for the compound code in one call;
										// the message returned through out is not read here.
										bool guardado = articulos.guardarNuevosPreciosVenta(articulo, Convert.ToInt32(idCompra), "Ajuste en módulo de compras PC", out mensaje, "");
										if (guardado)
										{
											Bitacora("Se ha actualizado precios  A: " + costoBruto.ToString() + " B: " + Telnevo.Utilerias.clsUtilerias.fMoneda(nuevoPrecioB) + " C: " + Telnevo.Utilerias.clsUtilerias.fMoneda(nuevoPrecioC) + " D: " + Telnevo.Utilerias.clsUtilerias.fMoneda(nuevoPrecioD) + " E: " + Telnevo.Utilerias.clsUtilerias.fMoneda(nuevoPrecioE));
										}
										else
										{
											Bitacora("No se pudo guardar nuevo precio.");
										}
										resultado = true;
									}
								}
							}
							Bitacora("Operación terminada.");
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure stops the rest of the run, including Convert.ToDecimal on a
					// DBNull column, which throws InvalidCastException; compounds saved before the
					// failure stay saved.
					Bitacora("Al intentar cargar detalle de compra " + idCompra + ". " + ex.Message, Mostrar: true);
					resultado = true;
				}
			}
			// Runs on every path, including the non-numeric one, which never set the wait cursor.
			Cursor.Current = Cursors.Default;
			return resultado;
		}

		/// <summary>
		/// All three overloads end in the three-argument form with avance set to 1.
		/// </summary>
		private void Bitacora(string Msg)
		{
			Bitacora(Msg, Mostrar: false, 1);
		}

		private void Bitacora(string Msg, bool Mostrar)
		{
			Bitacora(Msg, Mostrar, 1);
		}

		private void Bitacora(string Msg, bool Mostrar, int avance)
		{
			enviarMsg(Msg, avance);
		}
	}
}
