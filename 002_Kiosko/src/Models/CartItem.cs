/*
 * Wraps one article chosen for the cart, together with the combination choices picked for it. The
 * constructor builds a new Article from the given one. It copies every property except Topselling,
 * which is left at 0. Allergens_list and the selected combination list stay shared by reference
 * with the caller.
 */
namespace Kiosko.Models
{
    public class CartItem
    {
        public Article article { get; set; }
        public List<Combinado> selectedCombined { get; set; }

        public CartItem(Article article, List<Combinado> selectedCombs)
        {
            this.article = new Article()
            {
                Id = article.Id,
                Quantity = article.Quantity,
                Name = article.Name,
                Featured = article.Featured,
                Description = article.Description,
                Sale_price = article.Sale_price,
                Imagen = article.Imagen,
                Calories = article.Calories,
                Vegan = article.Vegan,
                Vegetarian = article.Vegetarian,
                Combineds = article.Combineds,
                Allergens_list = article.Allergens_list,
                Tax = article.Tax
               
            };
            selectedCombined = selectedCombs;
        }
    }
}
