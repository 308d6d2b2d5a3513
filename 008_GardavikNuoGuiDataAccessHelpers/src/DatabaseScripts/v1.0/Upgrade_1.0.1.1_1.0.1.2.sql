-- No schema change from 1.0.1.1 to 1.0.1.2.
SELECT COUNT(*) FROM Version;
