/*
 * Checks that ToolsModels turns a record into SQL pieces (a SET list, a column list, a value list
 * and single database values), and that the models' flag properties and computed names read as
 * expected. The SQL tests share one sample Row, so each test shows which of its fields a method
 * keeps and how it writes them. Each test builds its own objects. Only the MakeSetter test touches
 * shared state, by changing the culture, and it puts the culture back in a finally block.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Zenvevo.Library.Models;
using Zenvevo.Library.Models.Master;
using Zenvevo.Library.Models.Response;
using Zenvevo.Library.Models.TopModels;

namespace Kiosko.Tests;

/// <summary>Jobs 20 and 21: ToolsModels' SQL text and the models' computed names.</summary>
public class ModelsTests
{
    /// <summary>
    /// Each field covers a case the methods sort on: ID columns, a column left null (OBS is never
    /// set), an apostrophe, a double, a bool, a field marked [Editable(false)] and a list.
    /// </summary>
    private class Row
    {
        public int? ID { get; set; }
        public int? IDFAMILIA { get; set; }
        public string? NOMBRE { get; set; }
        public double PRECIO { get; set; }
        public bool ACTIVO { get; set; }
        public string? OBS { get; set; }
        [Editable(false)]
        public string? CALCULADO { get; set; }
        public List<int>? LINEAS { get; set; }
    }

    private static Row Sample() => new() { ID = 7, IDFAMILIA = 3, NOMBRE = "O'Neil", PRECIO = 1.5, ACTIVO = true, CALCULADO = "x", LINEAS = [1] };

    [Fact]
    public void MakeSetter_quotes_every_value_and_leaves_out_ID_nulls_and_read_only_fields()
    {
        // ID, the null OBS and the read-only CALCULADO are left out. The apostrophe in O'Neil is
        // doubled. Every value is written in quotes, even the bool and the list, and the list is
        // written by its ToString, which gives its type name.
        Assert.Equal("IDFAMILIA = '3', NOMBRE = 'O''Neil', PRECIO = '1.5', ACTIVO = 'True', LINEAS = 'System.Collections.Generic.List`1[System.Int32]'",
            new ToolsModels().MakeSetter(Sample()));
        // Spanish writes dates day first, so this shows the date order does not follow the
        // culture. The old culture is restored in finally so other tests keep the culture they
        // started with.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("es-ES");
        try
        {
            // Updates write dates month first, as inserts do, whatever the culture.
            Assert.Equal("FECHA = '12/31/2025 23:05:09'", new ToolsModels().MakeSetter(new { FECHA = new DateTime(2025, 12, 31, 23, 5, 9) }));
        }
        finally { CultureInfo.CurrentCulture = culture; }
    }

    [Fact]
    public void FieldsOfTable_keeps_plain_columns_and_on_insert_leaves_out_the_null_ones()
    {
        var tools = new ToolsModels();
        // CALCULADO (read-only) and LINEAS (a list) are never columns. OBS, which is null, is kept
        // until the operation is PostItem.
        Assert.Equal(["ID", "IDFAMILIA", "NOMBRE", "PRECIO", "ACTIVO", "OBS"], tools.FieldsOfTable(Sample()));
        Assert.Equal(["ID", "IDFAMILIA", "NOMBRE", "PRECIO", "ACTIVO"], tools.FieldsOfTable(Sample(), "PostItem"));
    }

    [Fact]
    public void ValuesOfTable_writes_database_values_with_or_without_the_ID_columns()
    {
        var tools = new ToolsModels();
        // With true, the ID and IDFAMILIA values come first, in quotes; with false, only the other
        // three remain. The null OBS is left out either way. The string is quoted with its
        // apostrophe doubled, the double is written bare and the bool is written as 1.
        Assert.Equal("'7', '3', 'O''Neil', 1.5, 1", tools.ValuesOfTable(Sample(), true));
        Assert.Equal("'O''Neil', 1.5, 1", tools.ValuesOfTable(Sample(), false));
    }

    [Fact]
    public void ToDbValue_formats_each_type_for_the_database()
    {
        var tools = new ToolsModels();
        // null gives the bare word null, dates come month first in quotes and false is 0. In
        // strings, both the plain apostrophe and the typographic ’ are doubled.
        Assert.Equal("null", tools.ToDbValue(null!));
        Assert.Equal("'12/31/2025 23:05:09'", tools.ToDbValue(new DateTime(2025, 12, 31, 23, 5, 9)));
        Assert.Equal("0", tools.ToDbValue(false));
        Assert.Equal("2.25", tools.ToDbValue(2.25));
        Assert.Equal("'l''agua ’’x’’'", tools.ToDbValue("l'agua ’x’"));
    }

    [Fact]
    public void Flag_properties_set_and_clear_their_own_bit_in_FLAG()
    {
        // IMPRESO owns bit 1 and CONTABILIZADO bit 4. Setting a bit twice, or clearing one that is
        // already clear, leaves FLAG as it was, so both set give 1 | 4 = 5.
        var document = new GENERAL_MAESTRO { FLAG = 0 };
        document.IMPRESO = true;
        Assert.Equal(1, document.FLAG);
        document.IMPRESO = false;
        Assert.Equal(0, document.FLAG);
        document.IMPRESO = false;
        Assert.Equal(0, document.FLAG);
        document.CONTABILIZADO = true;
        document.IMPRESO = true;
        document.CONTABILIZADO = true;
        Assert.Equal(5, document.FLAG);
        // With COMBINADO_LINEA and SALTAR both set, clearing SALTAR leaves 2: COMBINADO_LINEA is
        // bit 2, and clearing SALTAR leaves it alone.
        var link = new VINCULOSELECCION { COMBINADO_LINEA = true, SALTAR = true };
        link.SALTAR = false;
        Assert.Equal(2, link.FLAG);
        Assert.Equal(16, new FAMILIAS { COMIDA = true }.FLAG);
    }

    [Fact]
    public void Flag_properties_read_their_bit_of_this_records_FLAG()
    {
        // FLAG 4 holds only CONTABILIZADO's bit, so IMPRESO reads false.
        var document = new GENERAL_MAESTRO { FLAG = 4 };
        Assert.Equal((false, true), (document.IMPRESO, document.CONTABILIZADO));
        Assert.Equal((true, false), (new VINCULOSELECCION { FLAG = 1 }.COMBINADO_PRECIO, new VINCULOSELECCION().COMBINADO_PRECIO));
        // VEGANO reads bit 1 << 14, that is 16384. FLAG 8 in the next line is VISIBLE's bit and
        // not IMPUTAR's.
        Assert.Equal((true, false), (new ArticulosResponse { FLAG = 1 << 14 }.VEGANO, new ArticulosResponse { VEGANO = false }.VEGANO));
        Assert.Equal((true, false), (new FamiliasResponse { FLAG = 8 }.VISIBLE, new FamiliasResponse { FLAG = 8 }.IMPUTAR));
        Assert.Equal((true, false), (new ARTICULOS { AL_2 = true }.AL_2, new FAMILIAS().NSERIE));
    }

    [Fact]
    public void StrConta_names_the_counter_of_each_document_type()
    {
        // ID 1 gives NFV and ID 101 gives NFR. A null ID gives NBASURA, the same name ID 27 gets.
        Assert.Equal("NFV", new DOCUMENTO { ID = 1 }.StrConta);
        Assert.Equal("NFR", new DOCUMENTO { ID = 101 }.StrConta);
        Assert.Equal("NBASURA", new DOCUMENTO { ID = 27 }.StrConta);
        Assert.Equal("NBASURA", new DOCUMENTO { ID = null }.StrConta);
    }

    [Fact]
    public void StrTipo_names_the_article_type_and_unknown_codes()
    {
        Assert.Equal("Elaborado", new ARTICULOS { TIPO = "P" }.StrTipo);
        Assert.Equal("Almacén", new ARTICULOS { TIPO = "A" }.StrTipo);
        // The code is compared case-sensitively, so lower-case p is not P.
        Assert.Equal("Desconocido", new ARTICULOS { TIPO = "p" }.StrTipo);
    }
}
