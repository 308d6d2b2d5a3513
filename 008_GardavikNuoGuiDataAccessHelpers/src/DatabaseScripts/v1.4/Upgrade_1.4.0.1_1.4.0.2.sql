-- No schema change from 1.4.0.1 to 1.4.0.2.
SELECT COUNT(*) FROM Version;
