public class scale_by_state : Pulzovanie3 { }
