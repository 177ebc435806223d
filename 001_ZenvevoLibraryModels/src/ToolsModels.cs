using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Zenvevo.Library.Models;

/// <summary>
/// Builds database insert and update text from model properties by reflection, and keeps
/// per-instance bit flags for models such as VINCULOSELECCION.
/// </summary>
public class ToolsModels : IDisposable
{
    #region Flags values exists
    private List<FlagsValues> flagsCol = new ();

    /// <summary>
    /// Database model for Flags values
    /// </summary>
    private struct FlagsValues
    {
        /// <summary>
        /// Campo interno de la tabla
        /// </summary>
        internal string? name;

        /// <summary>
        /// valor interno del campo de la tabla
        /// </summary>
        internal bool value;
    }
    #endregion

    /// <summary>
    /// Constructor para ToolModels
    /// </summary>
    public ToolsModels()
    {

    }
    public void Dispose()
    {
        if (flagsCol != null)
        {
            flagsCol.Clear();
            flagsCol = null;
        }
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Retorna una cadena con los valores del SET
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public string MakeSetter(object item)
    {
        string val = "";
        foreach (PropertyInfo info in item.GetType().GetProperties())
        {
            // A property is skipped if it is marked not editable, is named exactly "ID", or is
            // null. So null values are left out of the SET rather than written as null.
            if ((!IsEditable(info)) || (info.Name.Equals("ID")) || (info.GetValue(item, null) == null)) continue;
            dynamic? valor = info.GetValue(item, null);
            if (info.PropertyType == typeof(double))
            {
                // Numbers written with a comma decimal separator are changed to a dot, so 1,5
                // becomes 1.5.
                valor = valor.ToString().Replace(',', '.');
            }
            else if (valor is DateTime)
            {
                // Dates are written month first, as ToDbValue writes them for inserts.
                valor = ((DateTime)valor).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }
            // Single quotes are doubled, so O'Neil becomes 'O''Neil'. Every value, numbers
            // included, is quoted.
            val += info.Name + " = '" + Convert.ToString((object?)valor)?.Replace("'", "''") + "', ";
        }
        // Removes the trailing ", ". With no fields written, the result is an empty string.
        if (val.Length > 1) val = val[..^2];
        return val;
    }

    /// <summary>
    /// Retorna una lista con los NOMBRES de las propiedades de la clase o formulario
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public List<string>? FieldsOfTable(object item, [CallerMemberName] string WhoIs = "")
    {
        var properties = item.GetType().GetProperties();
        List<string> oOut = new ();
        foreach (PropertyInfo property in properties)
        {
            try
            {
                //Evitamos las propiedades que corresponden a interfaces e ignoramos la escritura de los datos desde objetos que no sean cadena. (aquí se incluyen bool, int y DateTime)
                Type tType = property.PropertyType;
                // Only value types and strings are kept, so lists and nested objects never become
                // columns.
                if (!tType.IsInterface && !tType.IsClass || tType == typeof(string))
                {
                    // Names starting with "ID" are kept even when marked not editable.
                    if(!IsEditable(property) && !property.Name.StartsWith("ID")) continue;              
                    if (property.GetValue(item, null) == null && WhoIs.Equals("PostItem")) continue;
                    oOut.Add(property.Name);
                }
            }
            catch (Exception) { return null; }
        }
        return oOut;
    }

    /// <summary>
    /// Retorna una cadeba con los valores de las propiedades de la clase o formulario
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public string? ValuesOfTable(object item, bool test)
    {
        var properties = item.GetType().GetProperties();
        string val = "";
        foreach (PropertyInfo property in properties)
        {
            try
            {
                //Evitamos las propiedades que corresponden a interfaces e ignoramos la escritura de los datos desde objetos que no sean cadena. (aquí se incluyen bool, int y DateTime)
                Type tType = property.PropertyType;
                if (!tType.IsInterface && !tType.IsClass || tType == typeof(string))
                {
                    if (test)
                    {
                        // Keeps editable or ID-prefixed properties that are not null.
                        if ((IsEditable(property) || property.Name.StartsWith("ID")) && property.GetValue(item, null) != null) val += ToDbValue(property.GetValue(item, null)) + ", ";
                    }
                    else
                    {
                        if (IsEditable(property) && property.GetValue(item, null) != null && !property.Name.StartsWith("ID")) val += ToDbValue(property.GetValue(item, null)) + ", ";
                    }
                }
            } catch (Exception) {return null; }
        }
        return val.Length > 1 ? val[..^2] : val;
    }

    /// <summary>
    /// Retorna una cadena con el valor de parámetrs para Insert o Update dependiendo del tipo
    /// </summary>
    /// <param name="field"></param>
    /// <returns></returns>
    public string ToDbValue(object field)
    {
        string val = "null";
        if (field != null)
        {
            if (field.GetType() == typeof(DateTime))
            {
                val = "'" + ((DateTime)field).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            }
            else if (field.GetType() == typeof(bool))
            {
                val = (bool)field ? "1" : "0";
            }
            else if (field.GetType() == typeof(double))
            {
                val = Convert.ToString(field).Replace(",", ".");
            }
            else
            {
                val = "'" + Convert.ToString(field).Replace("'", "''").Replace("’", "’’").Replace("‘", "''") + "'";
            }
        }
        return val;
    }

    #region flags binaryEditor

    /// <summary>
    /// Checkea si el var value del flags ya existe
    /// </summary>
    /// <param name="flag"></param>
    /// <param name="model"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    internal bool GetFlagExists(int flag, Type model, [CallerMemberName] string key = "")
    {
        LoadFlags(flag, model);
        key = model.Name + "." + key; FlagsValues compareFlagsValues = new () { name = key, value = true };
        // Struct equality compares both name and value, so this is true only if the flag's bit
        // is set in flag.
        return flagsCol.Contains(compareFlagsValues);
    }

    /// <summary>
    /// Devuelve un nuevo número de Flags
    /// </summary>
    /// <param name="value"></param>
    /// <param name="flag"></param>
    /// <param name="model"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    internal int GetNewFlag(bool value, int flag, Type model, [CallerMemberName] string key = "") 
    { 
        LoadFlags(flag, model);
        FlagsValues compareFlagsValues = new () { name = model.Name + "." + key, value = value };
        // The entry is replaced where it stands, so its index in flagsCol, the flag's position,
        // never changes.
        int index = flagsCol.FindIndex(val => val.name == compareFlagsValues.name);
        if (index >= 0) flagsCol[index] = compareFlagsValues;
        return SetBinFlag(flag, SiteIntoFlag(model.Name, key), value);
    }

    /// <summary>
    /// Carga en flagsCol los flags del modelo (sus propiedades bool no editables) en el orden en
    /// que se declaran, cada uno con el valor de su bit en flag
    /// </summary>
    /// <param name="flag"></param>
    /// <param name="model"></param>
    private void LoadFlags(int flag, Type model)
    {
        flagsCol.Clear();
        foreach (PropertyInfo info in model.GetProperties().Where(info => info.PropertyType == typeof(bool) && !IsEditable(info)))
            flagsCol.Add(new () { name = model.Name + "." + info.Name, value = (flag & (1 << flagsCol.Count)) != 0 });
    }

    /// <summary>
    /// Asigna o quita binario en un unit
    /// </summary>
    /// <param name="number"></param>
    /// <param name="site"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    private static int SetBinFlag(int number, int site, bool value)
    {
        // A false value clears the bit; a true one sets it.
        return (value == false) ? number & ~site : number | site;
    }

    /// <summary>
    /// Devuelve el valor binario al que corresponde el valor name
    /// </summary>
    /// <param name="modelName"></param>
    /// <param name="propName"></param>
    /// <returns></returns>
    private int SiteIntoFlag(string modelName, string propName)
    {
        //Search value in List by Att (name) of FlagsValues
        int iOut = 0;
        foreach (FlagsValues val in flagsCol)
        {
            if (val.name.Equals(modelName + "." + propName))
            {
                return (int)Math.Pow(2, iOut);
            }
            iOut++;
        }
        return 0;
    }
    #endregion

    #region informative functions
    /// <summary>
    /// Convierte a objeto los atributos Editable para comprobar el marcado de la propiedad editable
    /// </summary>
    /// <param name="property"></param>
    /// <returns></returns>
    private static bool IsEditable(PropertyInfo property) // Field con los atributos
    {
        try
        {
            EditableAttribute? oValue = (from EditableAttribute oType in property.GetCustomAttributes(false).OfType<EditableAttribute>() select oType).FirstOrDefault();
            // Properties with no Editable attribute count as editable.
            return oValue == null || oValue.AllowEdit;
        }
        catch (Exception) // Si el código falla node->noEditable Db
        {
            return false;
        }
    }
    #endregion //informative functions
}
