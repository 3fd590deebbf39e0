/*
 * Maps a note written about a customer to customer_notes in schema main, with the writing user and
 * the customer reachable as loaded objects.
 */
using System;
using VelroLin.Odata.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraRel.Model;

[Table("customer_notes", Schema = "main")]
public class CustomerNote
{
    #region Implicit fields
    private ApplicationUser _applicationUser;
    private Customer _customer;
    #endregion
    /// <summary>
    /// The only constructor, so every note is created with its text and time; the ids keep their
    /// defaults until set.
    /// </summary>
    public CustomerNote(string note, DateTimeOffset created)
    {
        Note = note;
        Created = created;
    }

    [Column("customer_id")]
    public long CustomerId { get; set; }

    [Column("customer_note_id")]
    public long CustomerNoteId { get; set; }

    [Column("note", TypeName = "varchar")]
    public string Note { get; set; }

    [Column("created")]
    public DateTimeOffset Created { get; set; }

    /// <summary>
    /// ForeignKey names the ApplicationUser property, pairing this id with that navigation.
    /// </summary>
    [ForeignKey("ApplicationUser")]
    public long ApplicationUserId { get; set; }

    #region Explicit Properties

    public ApplicationUser ApplicationUser
    {
        get => _applicationUser;
        set => _applicationUser = value;
    }

    public Customer Customer
    {
        get => _customer;
        set => _customer = value;
    }



    #endregion


}
